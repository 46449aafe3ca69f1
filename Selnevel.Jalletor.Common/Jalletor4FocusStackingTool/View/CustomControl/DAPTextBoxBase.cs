/*
 * A text box base that filters typed characters through IsValidKey, checks edited text on Enter or
 * when focus is lost, and checks pasted text right after a paste. OnKeyPress drops any character
 * that subclasses do not accept. ProcessCmdKey catches Ctrl+V and Shift+Insert, pastes, then calls
 * ValidatePasteText. OnLostFocus runs ValidateEditText before it raises NotifyLostFocus, so
 * subscribers see text that has already been checked. beforePasteText is left for subclasses to
 * keep and restore.
 */
using System;
using System.Windows.Forms;

namespace Selnevel.Jalletor.Jalletor4FocusStackingTool.View.CustomControl
{
    /// <summary>
    /// 入力文字を制限するテキストボックスの基底クラスです
    /// </summary>
    public abstract class DAPTextBoxBase : TextBox
    {
        /// <summary>
        /// 最後に受け付けたペースト後のテキスト (ペーストを却下したときに戻す値)
        /// </summary>
        protected string beforePasteText = string.Empty;

        /// <summary>
        /// フォーカスを失い、入力値の検証が済んだことを通知する
        /// </summary>
        public event Action NotifyLostFocus = () => { };

        /// <summary>
        /// キー入力が許可されたキーか判定する。
        /// 基底では、全選択・コピー・貼り付け・切り取り・元に戻す (Ctrl+A/C/V/X/Z) の制御文字だけを許可する。
        /// </summary>
        /// <param name="keyChar">入力されたキー</param>
        /// <returns>入力されたキーが使用できるキーか</returns>
        protected virtual bool IsValidKey(char keyChar)
        {
            // A Ctrl+letter press arrives as that letter's alphabet position, for example Ctrl+V
            // gives 22. Every other character returns false here, including Backspace (8) and all
            // printable ones, so subclasses override this method to widen the set.
            switch ((int)keyChar)
            {
                case 1:  // Ctrl+A
                case 3:  // Ctrl+C
                case 22: // Ctrl+V
                case 24: // Ctrl+X
                case 26: // Ctrl+Z
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// ペースト後のテキストが妥当な値か判定する
        /// </summary>
        protected abstract void ValidatePasteText();

        /// <summary>
        /// 編集されたテキストを検証し、表示を整える
        /// </summary>
        protected abstract void ValidateEditText();

        /// <summary>
        /// 許可されていないキーの入力を捨てる
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!IsValidKey(e.KeyChar))
            {
                // Handled keeps the character out of the text, but base.OnKeyPress still runs, so
                // KeyPress subscribers are notified anyway.
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Enter キーで入力を確定する
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                ValidateEditText();
                // Suppressing the key press keeps the Enter character from ever reaching
                // OnKeyPress or the text.
                e.SuppressKeyPress = true;
            }
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 貼り付け (Ctrl+V, Shift+Insert) を行い、貼り付け後のテキストを検証する
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                // Returning true marks the key as processed, so the text box does not paste a
                // second time on its own.
                Paste();
                ValidatePasteText();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// フォーカスを失ったときに入力を確定して通知する
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            ValidateEditText();
            base.OnLostFocus(e);
            // The delegate starts as an empty lambda, so it can be invoked without a null check.
            NotifyLostFocus();
        }
    }
}
