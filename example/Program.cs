/*
 * Builds a grid from tab-separated standard input, header line first, then exports it as CSV to
 * the first argument's path and exits with the export's result.
 */
using System;
using System.Windows.Forms;

namespace Vaccination_ORCA
{
	internal static class Program
	{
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
