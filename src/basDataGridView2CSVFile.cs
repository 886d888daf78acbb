/*
 * Exports a DataGridView to a CSV file by selecting every cell, taking the grid's clipboard
 * content as comma-separated text and writing it to disk, returning 0 on success or -1 after
 * showing an error dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Text;

namespace Vaccination_ORCA
{
	internal static class basDataGridView2CSVFile
	{
		public static int DGV2CSV(DataGridView objDGV, string strWFile)
		{
			int functionReturnValue = 0;
			// Saved so the row-header setting, hidden during the copy to keep headers out of the
			// CSV, is restored after both success and failure.
			bool blnRowHeadersVisible = objDGV.RowHeadersVisible;

			try
			{

				//マウスカーソルを砂時計にする
				Cursor.Current = Cursors.WaitCursor;

				//ヘッダーのテキストを含める
				objDGV.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;

				//行ヘッダの選択を解除
				objDGV.RowHeadersVisible = false;

				//全て選択する
				objDGV.SelectAll();

				//クリップボードにコピー
				string StrebBuffer;
                DataObject DataObj = objDGV.GetClipboardContent();
                // If the grid yields no clipboard content, the buffer stays null and an empty file
                // is written.
                StrebBuffer = DataObj?.GetText(TextDataFormat.CommaSeparatedValue);
				using (var StreamObj = new StreamWriter(strWFile, false, Encoding.Default))
				{
					StreamObj.Write(StrebBuffer);
					StreamObj.Close();
				}
				functionReturnValue = 0;
			}
			catch (Exception ex)
			{
				//マウスカーソルを元に戻す
				Cursor.Current = Cursors.Default;

				MessageBox.Show(ex.Message, "エラー発生:CSV出力", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				functionReturnValue = -1;
			}
            objDGV.RowHeadersVisible = blnRowHeadersVisible;

            //マウスカーソルを元に戻す
            Cursor.Current = Cursors.Default;

			return functionReturnValue;
		}
    }
}
