using System;
using System.Windows.Forms;

namespace Vaccination_ORCA
{
	internal static class Program
	{
		//標準入力のタブ区切り(1行目は列見出し)をargs[0]へCSV出力する
		[STAThread]
		static int Main(string[] args)
		{
			var objDGV = new DataGridView();
			foreach (string strName in Console.ReadLine().Split('\t'))
				objDGV.Columns.Add(strName, strName);
			string strLine;
			while ((strLine = Console.ReadLine()) != null)
				objDGV.Rows.Add(strLine.Split('\t'));
			return basDataGridView2CSVFile.DGV2CSV(objDGV, args[0]);
		}
	}
}
