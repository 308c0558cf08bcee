/*
 * Keeps a password lock for a project folder in a file named .pswd. The file holds a protected
 * flag followed by a 16-byte MD5 digest of the ASCII-encoded password. Init or MakeProject sets
 * the folder first. The operations that prompt reload the file before asking, then use InputPasswd
 * dialogs and comparePassAndMD5, and rewrite the file on success. Write permission granted by a
 * correct password is held only in memory, until setReadOnly, Init or a mode change resets it.
 */
using NX2K_Project_Navigator.UI;
using System;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.IO;
using System.Text;

namespace NX2K_Project_Navigator.FileIO
{
    public class PasswordChecker
    {
        /// <summary>
        /// Loops compare with &lt;= from 0, so checkWriteablePreSave and setNonProtectMode allow 4
        /// tries. ChangePasswd stops after 3 wrong current passwords.
        /// </summary>
        private const int retryCount = 3;
        /// <summary>
        /// Joined to the folder with a backslash in both Save and Load.
        /// </summary>
        private const string passFileName = ".pswd";

        /// <summary>
        /// Never written to the file, so a reload leaves it as it is, except when Load has to
        /// create a missing file and sets it true.
        /// </summary>
        bool _isWriteable;
        /// <summary>
        /// Mirrors the flag stored in the file; every Load overwrites it.
        /// </summary>
        bool _isProtected;

        string path;
        /// <summary>
        /// The stored digest, compared byte by byte against the hash of each entered password.
        /// </summary>
        byte[] anser_md5;

        public PasswordChecker() { }

        /// <summary>
        /// 初期化および保護情報をロードする。どこか呼出元で必ず呼び出して初期化する事。
        /// </summary>
        public void Init(string path)
        {
            _isWriteable = false;	//ファイルをWriteable状態にするかはpasswordChecker内でコントロールさせる

            _isProtected = false;	//デフォルトで保護解除

            this.path = path;

            anser_md5 = null;

            // If the file is missing, Load writes an unprotected one and grants write access, so
            // the folder starts out editable.
            Load(path);
        }

        /// <summary>
        /// 保存時のチェック処理。権限が無ければパスワード入力を促す
        /// </summary>
        /// <returns>trueなら書き込み可能、falseなら不可</returns>
        public bool checkWriteablePreSave()
        {
            int ret = 0;

            if (!_isProtected) { return true; }	//保護されてないなら常に書き込み可能

            if (_isWriteable) { return true; }	//書き込み権限がある場合は常に書き込み可能

            // With no folder set there is no file to check against, so the save is refused.
            if (path == string.Empty) { return false; }

            // The file is reloaded so that a password set or changed since Init is the one
            // checked.
            Load(path);

            // This one dialog instance is shown again on each retry.
            InputPasswd inputWin = new InputPasswd(Msg.パスワードを入力してください, Msg.保存, false);

            for (; ret <= retryCount; ++ret)
            {
                inputWin.StartPosition = FormStartPosition.CenterParent;

                DialogResult result = inputWin.ShowDialog();
                // Cancelling ends the check at once; only a wrong password leads to another
                // prompt.
                if (result != System.Windows.Forms.DialogResult.OK) { return false; }

                if (comparePassAndMD5(inputWin.inputPasswd))
                {
                    _isWriteable = true;
                    inputWin.Dispose();
                    return true;	//パスワード成功ならこのまま保存させてtrueを返す
                }

                MessageBox.Show(Msg.パスワードが違います, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                _isWriteable = false;
            }
            inputWin.Dispose();
            return false;	//全て失敗
        }

        /// <summary>
        /// 保護＋保護モード。
        /// </summary>
        /// <returns></returns>
        public bool setProtectMode(string pass)
        {
            if (path == string.Empty) { return false; }
            Load(path);
            // If the folder is already protected, pass is ignored and the stored password is kept,
            // yet true is still returned.
            if (!_isProtected)
            {
                MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();
                string inputBuf1 = pass;
                // comparePassAndMD5 uses the same ASCII encoding and must stay in step with it, or
                // stored digests stop matching. Under ASCII every non-ASCII character becomes '?'.
                Byte[] byteBuf1 = System.Text.Encoding.ASCII.GetBytes(inputBuf1);
                anser_md5 = md.ComputeHash(byteBuf1);
                MessageBox.Show(Msg.パスワード保護を設定しました, Msg.確認, MessageBoxButtons.OK, MessageBoxIcon.Information);
                _isProtected = true;	//保護用のフラグ
                _isWriteable = false;	//書き込み権限
                Save(path);
                return true;
            }
            return true;
        }

        /// <summary>
        /// 保護にするモード。
        /// </summary>
        /// <returns></returns>
        public bool setProtectMode()
        {
            // Carries the show-or-mask choice from each dialog to the next, so the user's toggle
            // persists through the confirm prompt and any retries.
            bool isNotMasked = false;

            if (path == string.Empty) { return false; }
            Load(path);
            if (!_isProtected)
            {
                // Repeats until the two entries match or either dialog is cancelled; mismatches
                // are not counted.
                while (true)
                {
                    InputPasswd inputWin1 = new InputPasswd(Msg.パスワードを入力してください, Msg.保護の設定, isNotMasked);

                    inputWin1.StartPosition = FormStartPosition.CenterParent;

                    DialogResult result1 = inputWin1.ShowDialog();
                    if (result1 != System.Windows.Forms.DialogResult.OK) { return false; }

                    isNotMasked = inputWin1.notMasked;

                    InputPasswd inputWin2 = new InputPasswd(Msg.確認パスワードを再入力してください, Msg.保護の設定, isNotMasked);

                    inputWin2.StartPosition = FormStartPosition.CenterParent;

                    DialogResult result2 = inputWin2.ShowDialog();
                    if (result2 != System.Windows.Forms.DialogResult.OK) { return false; }

                    isNotMasked = inputWin2.notMasked;

                    if (inputWin1.inputPasswd == inputWin2.inputPasswd)
                    {
                        MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();
                        string inputBuf1 = inputWin2.inputPasswd;
                        Byte[] byteBuf1 = System.Text.Encoding.ASCII.GetBytes(inputBuf1);
                        anser_md5 = md.ComputeHash(byteBuf1);
                        MessageBox.Show(Msg.パスワード保護を設定しました, Msg.確認, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _isProtected = true;	//保護用のフラグ
                        _isWriteable = false;	//書き込み権限
                        Save(path);
                        inputWin1.Dispose();
                        inputWin2.Dispose();
                        return true;
                    }
                    //パスワードが一致しなかったらここに入ってループを繰り返す
                    MessageBox.Show(Msg.同じパスワードが入力されていません, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    inputWin1.Dispose();
                    inputWin2.Dispose();
                }
            }
            return true;
        }

        /// <summary>
        /// 非保護にするモード。
        /// </summary>
        /// <returns></returns>
        public bool setNonProtectMode()
        {
            int retTime = 0;
            if (path == string.Empty) { return false; }
            Load(path);
            // An unprotected folder has nothing to remove, so true is returned without a prompt.
            // After 4 wrong entries the method falls through to false.
            if (_isProtected)
            {
                while (retTime <= retryCount)
                {
                    InputPasswd inputWin1 = new InputPasswd(Msg.パスワードを入力してください, Msg.保護の解除, false);

                    inputWin1.StartPosition = FormStartPosition.CenterParent;

                    DialogResult result1 = inputWin1.ShowDialog();
                    if (result1 != System.Windows.Forms.DialogResult.OK) { return false; }

                    if (comparePassAndMD5(inputWin1.inputPasswd))
                    {
                        MessageBox.Show(Msg.パスワード保護を解除しました, Msg.確認, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _isProtected = false;	//保護用のフラグ
                        _isWriteable = false;	//書き込み権限
                        Save(path);
                        return true;
                    }
                    //パスワードが一致しなかったらここに入る
                    MessageBox.Show(Msg.パスワードが違います, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    ++retTime;
                    inputWin1.Dispose();
                }
            }
            else
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保護中のパスワード変更。
        /// </summary>
        /// <returns></returns>
        public bool ChangePasswd()
        {

            int retTime = 0;
            bool isNotMasked = false;

            if (path == string.Empty) { return false; }
            Load(path);
            // The first loop verifies the current password. The second loop asks for the new one
            // twice until the entries match or a dialog is cancelled.
            if (_isProtected)
            {

                while (retTime <= retryCount)
                {
                    InputPasswd inputWin1 = new InputPasswd(Msg.現在のパスワードを入力してください, Msg.パスワード変更, false);

                    inputWin1.StartPosition = FormStartPosition.CenterParent;

                    DialogResult result1 = inputWin1.ShowDialog();
                    if (result1 != System.Windows.Forms.DialogResult.OK) { return false; }

                    if (!comparePassAndMD5(inputWin1.inputPasswd))
                    {
                        MessageBox.Show(Msg.パスワードが違います, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        ++retTime;
                        inputWin1.Dispose();
                        if (retTime >= retryCount)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        inputWin1.Dispose();
                        break;
                    }
                    // Set only after a wrong current password. The current-password prompt is
                    // always masked, so this value only seeds the new-password dialog.
                    isNotMasked = inputWin1.notMasked;
                }
                while (true)
                {

                    InputPasswd inputWin1 = new InputPasswd(Msg.新しいパスワードを入力してください, Msg.パスワード変更, isNotMasked);

                    inputWin1.StartPosition = FormStartPosition.CenterParent;

                    DialogResult result1 = inputWin1.ShowDialog();
                    if (result1 != System.Windows.Forms.DialogResult.OK) { return false; }

                    isNotMasked = inputWin1.notMasked;

                    InputPasswd inputWin2 = new InputPasswd(Msg.確認新しいパスワードを再入力してください, Msg.パスワード変更, isNotMasked);
                    inputWin2.StartPosition = FormStartPosition.CenterParent;

                    DialogResult result2 = inputWin2.ShowDialog();
                    if (result2 != System.Windows.Forms.DialogResult.OK) { return false; }

                    isNotMasked = inputWin2.notMasked;

                    if (inputWin1.inputPasswd == inputWin2.inputPasswd)
                    {
                        MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();
                        string inputBuf1 = inputWin2.inputPasswd;
                        Byte[] byteBuf1 = System.Text.Encoding.ASCII.GetBytes(inputBuf1);
                        anser_md5 = md.ComputeHash(byteBuf1);
                        MessageBox.Show(Msg.パスワードを変更しました, Msg.確認, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        _isProtected = true;	//保護用のフラグ
                        _isWriteable = false;	//書き込み権限
                        Save(path);
                        inputWin1.Dispose();
                        inputWin2.Dispose();
                        return true;
                    }
                    //パスワードが一致しなかったらここに入ってループを繰り返す
                    MessageBox.Show(Msg.同じパスワードが入力されていません, Msg.エラー, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    inputWin1.Dispose();
                    inputWin2.Dispose();
                }
            }
            // An unprotected folder has no password to change, so false is returned.
            return false;
        }


        /// <summary>
        /// プロジェクトを新規作成する。
        /// </summary>
        /// <returns></returns>
        public bool MakeProject(string path, bool protect, string pass)
        {
            // Writes a fresh unprotected file with a 16-byte digest, replacing any existing .pswd.
            // setProtectMode(pass) then reloads that file, sees it unprotected, and stores the
            // hash of pass.
            _isWriteable = false;	//ファイルをWriteable状態にするかはpasswordChecker内でコントロールさせる
            _isProtected = false;	//デフォルトで保護解除
            this.path = path;
            anser_md5 = null;

            _isProtected = false;
            _isWriteable = false;

            anser_md5 = new Byte[16];

            Save(path);

            if (protect)
            {
                setProtectMode(pass);
            }
            return true;
        }

        /// <summary>
        /// 書き込み許可状態かを返す
        /// </summary>
        /// <returns>書き込み状態はtrue。リードオンリーはfalse</returns>
        public bool isWriteable()
        {
            // An unprotected folder reports false here, even though checkWriteablePreSave lets it
            // save.
            if (!_isProtected) { return false; }

            return _isWriteable;
        }

        /// <summary>
        /// データ保護中かを返す
        /// </summary>
        /// <returns>保護中はtrue。非保護はfalse</returns>
        public bool isProtected()
        {
            return _isProtected;
        }

        /// <summary>
        /// リードオンリーにする
        /// </summary>
        public void setReadOnly()
        {
            _isWriteable = false;
        }

        /// <summary>
        /// Hashes the candidate exactly as the stored digest was made and compares it byte by byte.
        /// A length mismatch fails first.
        /// </summary>
        private bool comparePassAndMD5(string passwd)
        {
            MD5CryptoServiceProvider md = new MD5CryptoServiceProvider();
            string str = passwd;
            Byte[] encoded = System.Text.Encoding.ASCII.GetBytes(str);
            Byte[] ret = md.ComputeHash(encoded);

            if (ret.Length != anser_md5.Length) { return false; }
            for (int i = 0; i < ret.Length; i++)
            {
                if (ret[i] != anser_md5[i]) { return false; }
            }
            return true;
        }

        /// <summary>
        /// The record is one byte for the bool followed by the raw digest with no length prefix.
        /// Load reads back exactly 16 bytes, so anser_md5 must be 16 bytes long. FileMode.Create
        /// overwrites any earlier file.
        /// </summary>
        private bool Save(string path)
        {
            BinaryWriter writer = new BinaryWriter(new FileStream(path + "\\" + passFileName, FileMode.Create));
            writer.Write(_isProtected);
            writer.Write(anser_md5);
            writer.Close();
            return true;
        }

        /// <summary>
        /// Only a missing file is handled here. A missing folder raises DirectoryNotFoundException,
        /// which this catch does not take. If the file is too short, ReadBytes returns fewer than
        /// 16 bytes and every later comparison fails on length.
        /// </summary>
        private bool Load(string path)
        {
            try
            {
                BinaryReader reader = new BinaryReader(new FileStream(path + "\\" + passFileName, FileMode.Open));
                _isProtected = reader.ReadBoolean();
                anser_md5 = reader.ReadBytes(16);
                reader.Close();
                return true;
            }
            catch (FileNotFoundException)
            {
                _isProtected = false;
                _isWriteable = true;
                anser_md5 = new Byte[16];
                Save(path);
                return true;
            }
        }

        /// <summary>
        /// 使用する文字を定義したクラス
        /// </summary>
        private static class Msg
        {
            public const string パスワードを入力してください = "パスワードを入力してください";
            public const string 保存 = "保存";
            public const string パスワードが違います = "パスワードが違います";
            public const string パスワード保護を設定しました = "パスワード保護を設定しました";
            public const string 確認 = "確認";
            public const string 保護の設定 = "保護の設定";
            public const string 確認パスワードを再入力してください = "[確認]パスワードを再入力してください";
            public const string 同じパスワードが入力されていません = "同じパスワードが入力されていません";
            public const string エラー = "エラー";
            public const string 保護の解除 = "保護の解除";
            public const string パスワード保護を解除しました = "パスワード保護を解除しました";
            public const string 現在のパスワードを入力してください = "現在のパスワードを入力してください";
            public const string パスワード変更 = "パスワード変更";
            public const string 新しいパスワードを入力してください = "新しいパスワードを入力してください";
            public const string 確認新しいパスワードを再入力してください = "[確認]新しいパスワードを再入力してください";
            public const string パスワードを変更しました = "パスワードを変更しました";
        }
    }
}
