/*
 * Exercises the CSV export on a small grid: one test checks the written header and cell text, the
 * other checks return codes and the error dialog's caption.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Vaccination_ORCA
{
	public class DGV2CSVTests
	{
		static DataGridView NewGrid()
		{
			var objDGV = new DataGridView();
			objDGV.Columns.Add("Name", "氏名");
			objDGV.Columns.Add("Date", "接種日");
			objDGV.Rows.Add("山田 太郎", "2026/12/01");
			return objDGV;
		}

		[Fact]
		public void WritesHeaderAndCells()
		{
			var objDGV = NewGrid();
			objDGV.RowHeadersVisible = false;
			string strFile = Path.GetTempFileName();
			Assert.Equal(0, basDataGridView2CSVFile.DGV2CSV(objDGV, strFile));
			// The header texts, not the column names, are expected, read back in the system
			// default encoding.
			string strText = File.ReadAllText(strFile, System.Text.Encoding.Default);
			Assert.Contains("氏名,接種日", strText);
			Assert.Contains("山田 太郎,2026/12/01", strText);
			Assert.False(objDGV.RowHeadersVisible);
		}

		[Fact]
		public void WarnsOnlyWhenTheFileCannotBeWritten()
		{
			var objDGV = NewGrid();
			string strCaption = null;
			var objTimer = new Timer { Interval = 100 };
			// This WinForms timer ticks only while a message loop runs, such as a modal dialog's,
			// so it closes the first open form and keeps its caption.
			objTimer.Tick += (s, e) =>
			{
				if (Application.OpenForms.Count == 0) return;
				strCaption = Application.OpenForms[0].Text;
				Application.OpenForms[0].Close();
				objTimer.Stop();
			};
			objTimer.Start();
			Assert.Equal(0, basDataGridView2CSVFile.DGV2CSV(new DataGridView(), Path.GetTempFileName()));
			Assert.Equal(-1, basDataGridView2CSVFile.DGV2CSV(objDGV, "/nonexistent/out.csv"));
			Assert.Equal("エラー発生:CSV出力", strCaption);
			Assert.True(objDGV.RowHeadersVisible);
		}
	}
}
