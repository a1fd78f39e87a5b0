/*
 * A central list of table, view and column names, plus a few text keys and date formats, shared by
 * the other classes as static fields. Bracketed values are already quoted as SQL Server
 * identifiers and can be spliced directly into query text.
 */
namespace mm50PlgRpt構造図
{
    class cls常数設定
    {
        public static string SESSION_KEY = "myapp";
        public static string WG_USER = "[mmwg30_ユーザ情報]";
        public static string WG_GROUP = "[mmwg30_団体]";
        public static string WG_ACCESS = "[TBL_0_アクセス権]";
        public static string WG_健診 = "[mmwg30_健診データ]";
        public static string WG_問診 = "[mmwg30_問診]";
        public static string WG_脈波 = "[mmwg30_脈波]";
        public static string WG_頚部 = "[mmwg30_頚部]";
        public static string WG_糖負荷 = "[mmwg30_糖負荷]";
        public static string WG_階層化判定結果 = "[mmwg30_階層化判定結果]";
        public static string WG_危険因子判定結果 = "[mmwg30_危険因子判定結果]";
        public static string WG_メタボ判定結果 = "[mmwg30_メタボリック判定結果]";
        public static string WG_労災判定結果 = "[mmwg30_労災2次判定結果]";
        public static string WG_相対リスク判定結果 = "[mmwg30_冠動脈疾患リスク判定結果]";
        public static string WG_腎機能判定結果 = "[mmwg30_腎機能判定結果]";
        public static string WG_メタボ判定ルール = "[mmwg30_optRule01]";
        public static string WG_階層化判定ルール = "[mmwg30_optRule02]";
        public static string WG_危険因子判定ルール = "[mmwg30_optRule03_title]";
        public static string WG_危険因子判定閾値 = "[mmwg30_optRule03_date]";
        public static string WG_健診データ基準値 = "[mmwg30_optRule03_基準値_v]";
        public static string WG_健診データビュー = "[mmwg30_一覧]";
        public static string WG_帳票処理用ビュー = "[mmwg30_帳票検索一覧]";

        /// <summary>
        /// These two are unbracketed and the other classes append them to SQL as they are.
        /// cls設定情報登録 repeats the same names literally in its CREATE TABLE, SELECT and INSERT
        /// statements, so a rename must be made in both places.
        /// </summary>
        public static string MM_HDR = "mm40_帳票_構造図_HDR";
        public static string MM_追加表示項目 = "mm40_帳票_構造図_設定追加表示項目";

        public static string F_ユーザ番号 = "[ユーザ番号]";
        public static string F_ユーザ名 = "[ユーザ名]";
        public static string F_ユーザパスワード = "[パスワード]";
        public static string F_ユーザレベル = "[ユーザレベル]";
        public static string F_健診データ番号 = "[健診データ番号]";
        public static string F_健診日 = "[健診日時]";
        public static string F_個人番号 = "[個人番号]";
        public static string F_団体番号 = "[団体番号]";

        public static string ログオン済 = "ログオン済";
        public static string 共通物件 = "共通物件";

        /// <summary>
        /// Custom DateTime format strings with Japanese unit characters; yyyy prints the four-digit
        /// Gregorian year.
        /// </summary>
        public static string 年月日 = "yyyy年MM月dd日";
        public static string 年月日時分 = "yyyy年MM月dd日 HH時mm分";

        public cls常数設定()
        {

        }
    }
}
