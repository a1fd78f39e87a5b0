using System;
using System.Windows.Forms;

namespace mm50PlgRpt構造図
{
    /// <summary>
    /// 帳票印刷詳細: shows a group's print settings (cls一覧設定HDR) and extra display items 1 to 5
    /// (cls追加表示項目), and saves them. An item that refuses its values shows its own message and
    /// the dialog stays open with the values kept.
    /// </summary>
    class 帳票印刷詳細 : Form
    {
        const int 項目数 = 5;
        readonly cls一覧設定HDR 設定情報;
        readonly cls追加表示項目[] 追加項目 = new cls追加表示項目[項目数];
        internal readonly ComboBox cmb個人番号記号 = 選択肢("1 No.", "2 〒", "3 ℡");
        internal readonly ComboBox cmb氏名表示設定 = 選択肢("0 なし", "1 漢字", "2 カナ", "3 カナ漢字");
        internal readonly CheckBox chk治療中表示設定 = new CheckBox { Text = "表示する", AutoSize = true };
        internal readonly TextBox txt表題 = new TextBox { Width = 300 };
        internal readonly TextBox txtフッター = new TextBox { Width = 300 };
        internal readonly ComboBox[] cmbデータ種別 = new ComboBox[項目数];
        internal readonly TextBox[] txtテキスト = new TextBox[項目数];
        internal readonly TextBox[] txtデータ項目 = new TextBox[項目数];
        internal readonly Button btn保存 = new Button { Text = "保存", AutoSize = true };

        public 帳票印刷詳細(string gid)
        {
            Text = "帳票印刷詳細";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var table = new TableLayoutPanel { ColumnCount = 4, AutoSize = true, Dock = DockStyle.Fill };
            Controls.Add(table);

            設定情報 = new cls一覧設定HDR(gid);
            cmb個人番号記号.SelectedIndex = 設定情報.個人番号記号 - 1;
            cmb氏名表示設定.SelectedIndex = 設定情報.氏名表示設定;
            chk治療中表示設定.Checked = 設定情報.治療中表示設定 != 0;
            txt表題.Text = 設定情報.表題;
            txtフッター.Text = 設定情報.フッター;
            行(table, "個人番号記号", cmb個人番号記号);
            行(table, "氏名表示設定", cmb氏名表示設定);
            行(table, "治療中表示設定", chk治療中表示設定);
            行(table, "表題", txt表題);
            行(table, "フッター", txtフッター);

            行(table, "追加表示項目", new Label { Text = "データ種別", AutoSize = true }, new Label { Text = "テキスト", AutoSize = true }, new Label { Text = "データ項目", AutoSize = true });
            for (int i = 0; i < 項目数; i++)
            {
                追加項目[i] = new cls追加表示項目(gid, i + 1);
                cmbデータ種別[i] = 選択肢("1 空白", "2 固定文字列", "3 DB項目");
                cmbデータ種別[i].SelectedIndex = 追加項目[i].データ種別 - 1;
                txtテキスト[i] = new TextBox { Width = 200, Text = 追加項目[i].テキスト };
                txtデータ項目[i] = new TextBox { Width = 200, Text = 追加項目[i].データ項目 };
                行(table, "項目" + (i + 1), cmbデータ種別[i], txtテキスト[i], txtデータ項目[i]);
            }
            行(table, "", btn保存);
            btn保存.Click += 保存;
        }

        static ComboBox 選択肢(params string[] items)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            combo.Items.AddRange(items);
            return combo;
        }

        static void 行(TableLayoutPanel table, string caption, params Control[] controls)
        {
            table.Controls.Add(new Label { Text = caption, AutoSize = true });
            foreach (Control control in controls) table.Controls.Add(control);
            for (int i = controls.Length; i < table.ColumnCount - 1; i++) table.Controls.Add(new Label());
        }

        private void 保存(object sender, EventArgs e)
        {
            設定情報.個人番号記号 = cmb個人番号記号.SelectedIndex + 1;
            設定情報.氏名表示設定 = cmb氏名表示設定.SelectedIndex;
            設定情報.治療中表示設定 = chk治療中表示設定.Checked ? 1 : 0;
            設定情報.表題 = txt表題.Text;
            設定情報.フッター = txtフッター.Text;
            設定情報.UpdateData();
            for (int i = 0; i < 項目数; i++)
            {
                追加項目[i].データ種別 = cmbデータ種別[i].SelectedIndex + 1;
                追加項目[i].テキスト = txtテキスト[i].Text;
                追加項目[i].データ項目 = txtデータ項目[i].Text;
                // A refusal has shown its own message: the dialog stays open.
                if (!追加項目[i].UpdateData()) return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
