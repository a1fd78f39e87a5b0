/*
 * Holds one row of the MM_追加表示項目 table, identified by group number and slot number. The
 * constructor normalises the group number, reads the matching row and copies its columns into
 * fields. Properties then edit those fields in memory, and UpdateData checks the two text lengths
 * and writes everything back to the row for the original slot.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace mm50PlgRpt構造図
{
    class cls追加表示項目
    {
        public static readonly int p_AddItemCount = 9;
        int itemType, dataType, category, dataIndex, item;
        string text = "", dataItem = "", 団体番号;

        public cls追加表示項目(string gid, int item)
        {
            this.item = item;
            // Uses the same integer normalisation as cls一覧設定HDR, so the group number in the SQL is
            // a plain integer.
            団体番号 = int.Parse(gid, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            string sql = "SELECT * FROM " + cls常数設定.MM_追加表示項目 +
                " WHERE 団体番号 = " + 団体番号;
            sql += " AND 項目種別 = " + item;
            SqlDataReader dr;

            try
            {
                dr = SqlHelper.ExecuteReader(sql);
                // If no row matches, the fields keep their initial values: 0 for the numbers and
                // empty strings for the texts. NULL columns read through clsFunc also become 0 or
                // "".
                if (dr.HasRows && dr.Read())
                {
                    itemType = clsFunc.sqlInt(dr["項目種別"]);
                    dataType = clsFunc.sqlInt(dr["データ種別"]);
                    text = clsFunc.sqlCstr(dr["テキスト"]);
                    dataItem = clsFunc.sqlCstr(dr["データ項目"]);
                    category = clsFunc.sqlInt(dr["カテゴリ"]);
                    dataIndex = clsFunc.sqlInt(dr["データindex"]);
                }
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }

            dr.Close();
        }
        public int 項目種別
        {
            get { return itemType; }
            set { itemType = value; }
        }
        public int データ種別
        {
            get { return dataType; }
            set { dataType = value; }
        }
        public string テキスト
        {
            get { return text; }
            set { text = value; }
        }
        public string データ項目
        {
            get { return dataItem; }
            set { dataItem = value; }
        }
        public int カテゴリ
        {
            get { return category; }
            set { category = value; }
        }
        public int データindex
        {
            get { return dataIndex; }
            set { dataIndex = value; }
        }
        public bool UpdateData()
        {
            string strSQL;
            ArrayList alSQL = new ArrayList();
            bool res = true;

            // The 30-character limits match the nvarchar(30) columns created by cls設定情報登録. On
            // failure a dialog is shown and false is returned without touching the database.
            if (text.Length > 30)
            {
                ShowErrorMessage("テキストは30文字以内です。");
                return false;
            }
            if (dataItem.Length > 30)
            {
                ShowErrorMessage("データ項目は30文字以内です。");
                return false;
            }

            strSQL = "UPDATE " + cls常数設定.MM_追加表示項目 + " SET ";
            strSQL += "項目種別 = " + itemType;
            strSQL += ", データ種別 = " + dataType;
            // Empty texts, including ones that were NULL when loaded, are written back as ''
            // rather than NULL, and a NULL カテゴリ or データindex is written back as 0.
            strSQL += ", テキスト = '" + text.Replace("'", "''") + "'";
            strSQL += ", データ項目 = '" + dataItem.Replace("'", "''") + "'";
            strSQL += ", カテゴリ = " + category;
            strSQL += ", データindex = " + dataIndex;
            strSQL += " WHERE 団体番号 = " + 団体番号;
            // The row is the slot this item was loaded from, even when 項目種別 has been changed since.
            strSQL += " AND 項目種別 = " + item;
            alSQL.Add(strSQL);
            try
            {
                SqlHelper.ExecuteSqlTransaction(alSQL);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
            return res;
        }
        private static void ShowErrorMessage(string msgText)
        {
            // MessageBox.Show is modal, so validation waits until the user closes the dialog.
            MessageBox.Show(msgText, "帳票印刷詳細",
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
