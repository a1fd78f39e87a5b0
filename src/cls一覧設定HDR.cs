/*
 * Loads and saves one header-settings row per group. The constructor normalises the group number
 * and immediately reads the row keyed by it, and UpdateData writes the current property values
 * back to that same row. The properties only touch the backing fields, so nothing reaches the
 * database until UpdateData is called. That call only updates an existing row;
 * cls設定情報登録.makeSettingTable is what inserts it.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace mm50PlgRpt構造図
{
    class cls一覧設定HDR
    {
        public int 治療中表示設定
        {
            get { return careValue; }
            set { careValue = value; }
        }
        public int 個人番号記号
        {
            get { return idSign; }
            set { idSign = value; }
        }
        public int 氏名表示設定
        {
            get { return nameDenote; }
            set { nameDenote = value; }
        }
        public string 表題
        {
            get { return headerTitle; }
            set { headerTitle = value; }
        }
        public string フッター
        {
            get { return footerTitle; }
            set { footerTitle = value; }
        }
        string headerTitle, footerTitle, 団体番号;
        /// <summary>
        /// These defaults of 1 stay in effect when no row exists for the group.
        /// </summary>
        int careValue = 1, idSign = 1, nameDenote = 1;

        public cls一覧設定HDR(string gid) {
            // Parsing with the invariant culture and printing again turns input such as " 007"
            // into "7", and throws FormatException or OverflowException for anything that is not
            // an Int32, so only a plain integer is spliced into the SQL text.
            団体番号 = int.Parse(gid, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            get一覧設定HDR();
        }
        private void get一覧設定HDR()
        {
            string sql = "SELECT * FROM " + cls常数設定.MM_HDR +
                " WHERE 団体番号 = " + 団体番号;
            SqlDataReader dr;

            try
            {
                dr = SqlHelper.ExecuteReader(sql);
                if (dr.HasRows && dr.Read())
                {
                    careValue = clsFunc.sqlInt(dr["治療中表示設定"]);
                    idSign = clsFunc.sqlInt(dr["個人番号記号"]);
                    nameDenote = clsFunc.sqlInt(dr["氏名表示設定"]);
                    headerTitle = clsFunc.sqlCstr(dr["表題"]);
                    footerTitle = clsFunc.sqlCstr(dr["フッター"]);
                }
            }
            catch (Exception err)
            {
                // Any failure reaches the caller as a plain Exception carrying only the original
                // message.
                throw new Exception(err.Message);
            }

            dr.Close();
        }
        public void UpdateData(){
            string strSQL;
            ArrayList alSQL = new ArrayList();

            strSQL = "UPDATE " + cls常数設定.MM_HDR + " SET ";
            strSQL += "治療中表示設定 = " + careValue;
            strSQL += ", 個人番号記号 = " + idSign;
            strSQL += ", 氏名表示設定 = " + nameDenote;
            // Single quotes are doubled for the SQL string literal, and a null title is written as
            // an empty string rather than NULL.
            strSQL += ", 表題 = '" + (headerTitle ?? "").Replace("'", "''") + "'";
            strSQL += ", フッター = '" + (footerTitle ?? "").Replace("'", "''") + "'";
            strSQL += " WHERE 団体番号 = " + 団体番号;

            alSQL.Add(strSQL);
            try
            {
                SqlHelper.ExecuteSqlTransaction(alSQL);
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
    }
}
