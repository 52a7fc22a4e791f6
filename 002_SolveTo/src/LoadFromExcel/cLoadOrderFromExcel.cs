/*
 * Lets the user pick an .xls workbook, reads its Trade_list sheet through a Jet OLE DB connection
 * into a DataTable, drops rows whose first column is blank, and passes the rest to
 * cExcelOrder.ReadFromDT to build the order list. The result is null if the dialog is cancelled,
 * an exception occurs or parsing fails, and errors are shown in a message box instead of being
 * thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using OleDB = JetOleDb;
using SolveTo.OTCLineInput;


namespace SolveTo.LoadFromExcel
{
    internal static class cLoadOrderFromExcel
    {
        internal static List<cExcelOrder> LoadFromExcel()
        {

            DataTable tbl = new DataTable();
            OpenFileDialog Dlg = new OpenFileDialog();
            Dlg.Filter = "Microsoft Excel files (*.xls)|*.xls";
            Dlg.FilterIndex = 1;
            Dlg.RestoreDirectory = true;
            
            if (Dlg.ShowDialog() != DialogResult.OK)
          
                return null;
            
            List<cExcelOrder> Res = null;
            
            
            string FileName = Dlg.FileName;
            Cursor.Current = Cursors.WaitCursor;
            OleDB.OleDbConnection Cnct = new OleDB.OleDbConnection();
            try
            {
               
    
                    
                    OleDB.OleDbCommand Cmd = new OleDB.OleDbCommand();
                    OleDB.OleDbDataAdapter Adpt = new OleDB.OleDbDataAdapter();
                    // HDR=Yes takes the first sheet row as column names, and IMEX=1 reads
                    // mixed-type columns as text.
                    Cnct.ConnectionString = @"provider=microsoft.jet.oledb.4.0;data source=" + FileName +
                                            ";Extended Properties='Excel 8.0;HDR=Yes;IMEX=1'";
                    Cmd.Connection = Cnct;
                    Cmd.CommandType = CommandType.Text;
                    Cmd.CommandText = @"SELECT * FROM [Trade_list$]";
                    Adpt.SelectCommand = Cmd;
                    // Filled rows stay in the Added state, so Delete below removes them from the
                    // table at once instead of only marking them.
                    Adpt.AcceptChangesDuringFill = false;
                    Adpt.Fill(tbl);
                    tbl.TableName = "tblExcelOrders";

                    // Rows are collected first and deleted in a second loop because changing Rows
                    // while enumerating it would throw.
                    List<DataRow> RowsToDelete = new List<DataRow>();
                    if (tbl.Columns.Count > 0)
                   
                    {
                         object oFirst;
                        foreach(DataRow row in tbl.Rows)
                        {
                           
                            oFirst= row[0];
                            // A null, DBNull or empty-text first cell marks the row as blank, such
                            // as trailing empty rows in the sheet.
                            if(oFirst == null || oFirst == DBNull.Value || string.IsNullOrEmpty(oFirst.ToString()))
                                RowsToDelete.Add(row);
                          
                        }
                    }

                    foreach (DataRow row in RowsToDelete)
                    {
                        row.Delete();
                    }

                    // Commits the deletions so ReadFromDT sees only the kept rows.
                    tbl.AcceptChanges();
                    {
                        string Error = string.Empty;

                        Res= cExcelOrder.ReadFromDT(tbl, out Error);
                        if (Res == null)
                                                MessageBox.Show(Error, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
               
               

                
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Сообщение системы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs after both success and failure, so the workbook connection is always
                // closed.
                if(Cnct!=null)
                 Cnct.Close();
            }
            return Res;
        }

        
    }
}
