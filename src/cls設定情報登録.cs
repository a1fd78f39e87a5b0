/*
 * Ensures the two report-settings tables exist and that a group has starting rows in each. For
 * each table, makeSettingTable works in a fixed order: create the table if SqlHelper.existTable
 * reports it missing, then look for rows with the group number, and insert defaults only when
 * there are none. The table must be created before its select runs, and each reader is closed
 * before the inserts are executed. An existing table is never altered, and a group that already
 * has any rows receives no new ones.
 */
using System.Collections;
using System.Globalization;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace mm50PlgRpt構造図
{
    class cls設定情報登録
    {
        public void makeSettingTable(string dantaiNo)
        {
            string sql = "";
            ArrayList alSQL = new ArrayList();

            // テーブル作成
            alSQL.Clear();
            // The primary key on 団体番号 allows at most one header row per group, which is the row
            // cls一覧設定HDR reads and updates.
            if (SqlHelper.existTable(cls常数設定.MM_HDR) == false)
            {
                sql = "CREATE TABLE [dbo].[mm40_帳票_構造図_HDR](";
                sql += "[団体番号] [int] NOT NULL,";
                sql += "[治療中表示設定] [int] NOT NULL DEFAULT ((1)),";
                sql += "[個人番号記号] [int] NOT NULL DEFAULT ((1)),";
                sql += "[氏名表示設定] [int] NOT NULL DEFAULT ((1)),";
                sql += "[表題] [nvarchar](25) COLLATE Japanese_CI_AS NULL,";
                sql += "[フッター] [nvarchar](100) COLLATE Japanese_CI_AS NULL,";
                sql += " CONSTRAINT [PK_mm40_帳票_構造図_HDR] PRIMARY KEY CLUSTERED ";
                sql += "([団体番号] ASC ";
                sql += ")WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY] ";
                sql += ") ON [PRIMARY]; ";
                alSQL.Add(sql);
                SqlHelper.ExecuteSqlTransaction(alSQL);
            }

            // データ作成
            dantaiNo = int.Parse(dantaiNo, NumberStyles.Integer, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
            // Clearing drops the CREATE statement queued above, so it is not executed a second
            // time along with the insert.
            alSQL.Clear();
            sql = " select * from [dbo].[mm40_帳票_構造図_HDR]" +
                " where [団体番号] = " + dantaiNo + ";";

            SqlDataReader dr = SqlHelper.ExecuteReader(sql);
            if (!dr.HasRows)
            {
                sql = "insert into [dbo].[mm40_帳票_構造図_HDR]";
                sql += " ([団体番号],[治療中表示設定],[個人番号記号],[氏名表示設定],";
                sql += "[表題],[フッター]) values ";
                // New groups start with 治療中表示設定 0, 個人番号記号 1 and 氏名表示設定 3. These differ from the
                // column defaults of 1 and from the defaults cls一覧設定HDR keeps when no row is
                // found.
                sql += "(" + dantaiNo + ",0,1,3,NULL,NULL);";
                alSQL.Add(sql);
            }
            dr.Close();
            // The queued insert runs only after the reader is closed, and only if a statement was
            // queued.
            if (alSQL.Count > 0) SqlHelper.ExecuteSqlTransaction(alSQL);

            // テーブル作成
            alSQL.Clear();
            if (SqlHelper.existTable(cls常数設定.MM_追加表示項目) == false)
            {
                sql = "CREATE TABLE [dbo].[mm40_帳票_構造図_設定追加表示項目](";
                sql += "[団体番号] [int] NOT NULL,";
                sql += "[項目種別] [int] NOT NULL,";
                sql += "[データ種別] [int] NOT NULL DEFAULT ((1)),";
                sql += "[テキスト] [nvarchar](30) COLLATE Japanese_CI_AS NULL,";
                sql += "[データ項目] [nvarchar](30) COLLATE Japanese_CI_AS NULL,";
                sql += "[カテゴリ] [int] NULL,";
                sql += "[データindex] [int] NULL,";
                sql += " CONSTRAINT [PK_mm40_帳票_構造図_設定追加表示項目] PRIMARY KEY CLUSTERED ";
                // The composite key gives each group one row per 項目種別 slot, and cls追加表示項目
                // addresses rows by that pair.
                sql += "([団体番号] ASC,[項目種別] ASC) ";
                sql += "WITH (PAD_INDEX  = OFF, IGNORE_DUP_KEY = OFF) ON [PRIMARY]) ON [PRIMARY];";
                alSQL.Add(sql);
                SqlHelper.ExecuteSqlTransaction(alSQL);
            }

            // データ作成
            alSQL.Clear();
            sql = " select * from [dbo].[mm40_帳票_構造図_設定追加表示項目]" +
                " where [団体番号] = " + dantaiNo + ";";

            SqlDataReader dr2 = SqlHelper.ExecuteReader(sql);
            // Seeding happens only when the group has no rows at all; a group that is missing only
            // some slots gets nothing added.
            if (!dr2.HasRows)
            {
                sql = "insert into [dbo].[mm40_帳票_構造図_設定追加表示項目]";
                sql += " ([団体番号],[項目種別],[データ種別],[テキスト],";
                sql += "[データ項目],[カテゴリ],[データindex]) values ";
                // Six rows are seeded as one batch string in a single list entry. Slots 1 and 2
                // get データ種別 3 and fixed データ項目 names, slots 3 to 5 get データ種別 1 with all other
                // columns NULL, and slot 10 gets データ種別 2 with text 改行する.
                sql += "(" + dantaiNo + ",1,3,NULL,'個人番号',0,0);";
                sql += "insert into [dbo].[mm40_帳票_構造図_設定追加表示項目]";
                sql += " ([団体番号],[項目種別],[データ種別],[テキスト],";
                sql += "[データ項目],[カテゴリ],[データindex]) values ";
                sql += "(" + dantaiNo + ",2,3,NULL,'個人_住所',0,8);";
                sql += "insert into [dbo].[mm40_帳票_構造図_設定追加表示項目]";
                sql += " ([団体番号],[項目種別],[データ種別],[テキスト],";
                sql += "[データ項目],[カテゴリ],[データindex]) values ";
                sql += "(" + dantaiNo + ",3,1,NULL,NULL,NULL,NULL);";
                sql += "insert into [dbo].[mm40_帳票_構造図_設定追加表示項目]";
                sql += " ([団体番号],[項目種別],[データ種別],[テキスト],";
                sql += "[データ項目],[カテゴリ],[データindex]) values ";
                sql += "(" + dantaiNo + ",4,1,NULL,NULL,NULL,NULL);";
                sql += "insert into [dbo].[mm40_帳票_構造図_設定追加表示項目]";
                sql += " ([団体番号],[項目種別],[データ種別],[テキスト],";
                sql += "[データ項目],[カテゴリ],[データindex]) values ";
                sql += "(" + dantaiNo + ",5,1,NULL,NULL,NULL,NULL);";
                sql += "insert into [dbo].[mm40_帳票_構造図_設定追加表示項目]";
                sql += " ([団体番号],[項目種別],[データ種別],[テキスト],";
                sql += "[データ項目],[カテゴリ],[データindex]) values ";
                sql += "(" + dantaiNo + ",10,2,'改行する',NULL,NULL,NULL);";
                alSQL.Add(sql);
            }
            dr2.Close();
            dr2.Dispose();
            if (alSQL.Count > 0) SqlHelper.ExecuteSqlTransaction(alSQL);
        }
    }
}
