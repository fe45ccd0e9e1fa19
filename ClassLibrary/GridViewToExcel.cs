/*
 * Exports the contents of a WinForms DataGridView to a file the user picks, writing tab-separated
 * text in the gb2312 encoding under an .xls name so a spreadsheet program can open it. The headers
 * form the first line, and each grid row, built from the cells' formatted values, forms one line
 * after it. Success and failure are both reported through message boxes, and the file can be
 * opened at the end.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;


namespace ClassLibrary
{
    public class GridViewToExcel
    {
        public static void OutputGVData(System.Windows.Forms.DataGridView dataGridView1, Boolean openFile)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Execl   files   (*.xls)|*.xls";
            sfd.FilterIndex = 0;
            sfd.RestoreDirectory = true;
            sfd.CreatePrompt = true;
            sfd.Title = "导出Excel文件到";
            DateTime time = DateTime.Now;
            // Suggests a timestamp name: the year, then the zero-padded month and day, a dash,
            // then hours, minutes and seconds. A time of 9:05:03 contributes 090503.
            sfd.FileName = time.Year.ToString().PadLeft(2) +
                time.Month.ToString().PadLeft(2, '0') +
                time.Day.ToString().PadLeft(2, '0') +
                "-" +
                time.Hour.ToString().PadLeft(2, '0') +
                time.Minute.ToString().PadLeft(2, '0') +
                time.Second.ToString().PadLeft(2, '0');
            // Cancelling returns before any file is created or opened.
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Stream myStream;
            myStream = sfd.OpenFile();
            string fileName = sfd.FileName;
            StreamWriter sw = new StreamWriter(myStream, System.Text.Encoding.GetEncoding("gb2312"));
            string str = "";
            try
            {
                //写标题   
                for (int i = 0; i < dataGridView1.ColumnCount; i++)
                {
                    if (i > 0)
                    {
                        str += "\t";
                    }
                    str += dataGridView1.Columns[i].HeaderText;
                }
                sw.WriteLine(str);
                //写内容   
                for (int j = 0; j < dataGridView1.Rows.Count; j++)
                {
                    string tempStr = "";
                    for (int k = 0; k < dataGridView1.Columns.Count; k++)
                    {
                        if (k > 0)
                        {
                            tempStr += "\t";
                        }
                        // FormattedValue is the text the grid shows, so number and date formats
                        // applied in the grid carry into the file.
                        tempStr += dataGridView1.Rows[j].Cells[k].FormattedValue.ToString();
                    }
                    sw.WriteLine(tempStr);
                }
                sw.Close();
                myStream.Close();
                MessageBox.Show("导出成功！");
                if (openFile)
                {
                    // Process.Start on the file path opens it with the program the system
                    // associates with .xls.
                    Process.Start(fileName);
                }
            }
            catch (Exception e)
            {
                // Any exception from writing or opening is shown as its full text rather than
                // rethrown.
                MessageBox.Show(e.ToString());
            }
            finally
            {
                sw.Close();
                myStream.Close();
            }
        } 
    }
}
