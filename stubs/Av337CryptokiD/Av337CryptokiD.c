/* Stand-in for the Avtor 337 token's device driver (Av337CryptokiD.dll): the PKCS#11 info calls that
 * AvDeviceToken337 makes, answered from the software token's slots. The slots are the files
 * <slot>_<TYPE>.pem in the folder named by the environment variable SOFT_TOKEN_FOLDER.
 * Layout as in the Windows cryptoki headers: packed to 1 byte, CK_ULONG 32 bits. */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

typedef uint32_t CK_ULONG;
typedef CK_ULONG CK_RV;
#pragma pack(push, 1)
typedef struct { unsigned char major, minor; } CK_VERSION;
typedef struct {
    unsigned char slotDescription[64], manufacturerID[32];
    CK_ULONG flags;
    CK_VERSION hardwareVersion, firmwareVersion;
} CK_SLOT_INFO;
typedef struct {
    unsigned char label[32], manufacturerID[32], model[16], serialNumber[16];
    CK_ULONG flags, ulMaxSessionCount, ulSessionCount, ulMaxRwSessionCount, ulRwSessionCount,
        ulMaxPinLen, ulMinPinLen, ulTotalPublicMemory, ulFreePublicMemory, ulTotalPrivateMemory, ulFreePrivateMemory;
    CK_VERSION hardwareVersion, firmwareVersion;
    unsigned char utcTime[16];
} CK_TOKEN_INFO;
typedef struct { CK_ULONG slotID, state, flags, ulDeviceError; } CK_SESSION_INFO;
#pragma pack(pop)

#define CKR_OK 0x0
#define CKR_SLOT_ID_INVALID 0x3
#define CKR_GENERAL_ERROR 0x5
#define CKR_ARGUMENTS_BAD 0x7
#define CKR_NO_EVENT 0x8
#define CKR_SESSION_HANDLE_INVALID 0xB3
#define CKF_TOKEN_PRESENT 0x1
#define CKF_REMOVABLE_DEVICE 0x2
#define CKF_RNG 0x1
#define CKF_LOGIN_REQUIRED 0x4
#define CKF_USER_PIN_INITIALIZED 0x8
#define CKF_TOKEN_INITIALIZED 0x400
#define CK_UNAVAILABLE_INFORMATION 0xFFFFFFFFu

/* PKCS#11 text fields are padded with blanks, not terminated. */
static void pad(unsigned char *field, size_t size, const char *text)
{
    size_t n = strlen(text);
    memset(field, ' ', size);
    memcpy(field, text, n < size ? n : size);
}

/* Finds the slot file <slotID>_<TYPE>.pem; copies TYPE. CKR_OK, CKR_SLOT_ID_INVALID or CKR_GENERAL_ERROR. */
static CK_RV find_slot(CK_ULONG slotID, char *type, size_t typeSize)
{
    const char *folder = getenv("SOFT_TOKEN_FOLDER");
    struct dirent *e;
    DIR *dir;
    CK_RV rv = CKR_SLOT_ID_INVALID;
    if (folder == NULL || (dir = opendir(folder)) == NULL) return CKR_GENERAL_ERROR;
    while (rv != CKR_OK && (e = readdir(dir)) != NULL) {
        char *end, *dot;
        unsigned long id = strtoul(e->d_name, &end, 10);
        size_t len;
        if (end == e->d_name || *end != '_' || id != slotID) continue;
        dot = strrchr(end, '.');
        if (dot == NULL || strcmp(dot, ".pem") != 0 || (len = (size_t)(dot - end - 1)) == 0 || len >= typeSize) continue;
        memcpy(type, end + 1, len);
        type[len] = '\0';
        rv = CKR_OK;
    }
    closedir(dir);
    return rv;
}

CK_RV C_GetSlotInfo(CK_ULONG slotID, CK_SLOT_INFO *info)
{
    char type[32], text[64];
    CK_RV rv;
    if (info == NULL) return CKR_ARGUMENTS_BAD;
    if ((rv = find_slot(slotID, type, sizeof type)) != CKR_OK) return rv;
    snprintf(text, sizeof text, "Soft token slot %u", (unsigned)slotID);
    pad(info->slotDescription, sizeof info->slotDescription, text);
    pad(info->manufacturerID, sizeof info->manufacturerID, "OTC software token");
    info->flags = CKF_TOKEN_PRESENT | (strcmp(type, "USB") == 0 ? CKF_REMOVABLE_DEVICE : 0);
    info->hardwareVersion.major = info->firmwareVersion.major = 1;
    info->hardwareVersion.minor = info->firmwareVersion.minor = 0;
    return CKR_OK;
}

CK_RV C_GetTokenInfo(CK_ULONG slotID, CK_TOKEN_INFO *info)
{
    char type[32], text[32];
    CK_RV rv;
    if (info == NULL) return CKR_ARGUMENTS_BAD;
    if ((rv = find_slot(slotID, type, sizeof type)) != CKR_OK) return rv;
    snprintf(text, sizeof text, "Soft token %u", (unsigned)slotID);
    pad(info->label, sizeof info->label, text);
    pad(info->manufacturerID, sizeof info->manufacturerID, "OTC software token");
    pad(info->model, sizeof info->model, type);
    snprintf(text, sizeof text, "SOFT%012u", (unsigned)slotID);
    pad(info->serialNumber, sizeof info->serialNumber, text);
    info->flags = CKF_RNG | CKF_LOGIN_REQUIRED | CKF_USER_PIN_INITIALIZED | CKF_TOKEN_INITIALIZED;
    info->ulMaxSessionCount = info->ulMaxRwSessionCount = 0; /* effectively infinite */
    info->ulSessionCount = info->ulRwSessionCount = 0;
    info->ulMaxPinLen = 32;
    info->ulMinPinLen = 4;
    info->ulTotalPublicMemory = info->ulFreePublicMemory = CK_UNAVAILABLE_INFORMATION;
    info->ulTotalPrivateMemory = info->ulFreePrivateMemory = CK_UNAVAILABLE_INFORMATION;
    info->hardwareVersion.major = info->firmwareVersion.major = 1;
    info->hardwareVersion.minor = info->firmwareVersion.minor = 0;
    pad(info->utcTime, sizeof info->utcTime, ""); /* no clock on the token */
    return CKR_OK;
}

/* The stand-in opens no sessions. */
CK_RV C_GetSessionInfo(uint64_t hSession, CK_SESSION_INFO *info)
{
    return info == NULL ? CKR_ARGUMENTS_BAD : CKR_SESSION_HANDLE_INVALID;
}

/* Slot files do not come and go while the desk runs: never an event. */
CK_RV C_WaitForSlotEvent(uint64_t flags, uint64_t *pSlot, uint64_t *pReserved)
{
    return CKR_NO_EVENT;
}
