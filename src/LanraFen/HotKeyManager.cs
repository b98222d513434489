using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanraFen
{
    //フォームのハンドルにホットキーを登録し、WM_HOTKEY をイベントにする
    public class HotKeyManager : IMessageFilter
    {
        //修飾キー（設定ファイルの HotKeyModifierKeys* の値）
        [Flags]
        public enum ModifierKeysType
        {
            None = 0,
            Control = 1,
            Shift = 2,
            Alt = 4
        }

        public class HotKeyValue
        {
            public int Key { get; private set; }
            public ModifierKeysType Modifiers { get; private set; }
            public int Id { get; private set; }

            public HotKeyValue(int key, ModifierKeysType modifiers, int id)
            {
                Key = key;
                Modifiers = modifiers;
                Id = id;
            }
        }

        public class HotKeyEventArgs : EventArgs
        {
            public int Id { get; private set; }

            public HotKeyEventArgs(int id)
            {
                Id = id;
            }
        }

        public event EventHandler<HotKeyEventArgs> HotKey;

        private Form form;
        private List<int> ids = new List<int>();

        public HotKeyManager(Form form)
        {
            this.form = form;
            Application.AddMessageFilter(this);

            //フォームが閉じたら登録を解除
            form.FormClosed += (s, e) =>
            {
                Application.RemoveMessageFilter(this);
                foreach (int id in ids) NativeMethods.UnregisterHotKey(form.Handle, id);
                ids.Clear();
            };
        }

        //ホットキーを登録し、message にホットキーの表示名か失敗の理由を入れる
        public void AddHotKey(HotKeyValue hotKeyValue, ref string message)
        {
            string text = GetHotKeyText(hotKeyValue);
            uint modifiers = 0;
            if ((hotKeyValue.Modifiers & ModifierKeysType.Control) != 0) modifiers |= NativeMethods.MOD_CONTROL;
            if ((hotKeyValue.Modifiers & ModifierKeysType.Shift) != 0) modifiers |= NativeMethods.MOD_SHIFT;
            if ((hotKeyValue.Modifiers & ModifierKeysType.Alt) != 0) modifiers |= NativeMethods.MOD_ALT;

            if (!NativeMethods.RegisterHotKey(form.Handle, hotKeyValue.Id, modifiers, (uint)hotKeyValue.Key))
            {
                message = "ホットキー（" + text + "）の登録に失敗しました";
                return;
            }
            ids.Add(hotKeyValue.Id);
            message = text;
        }

        //例: Ctrl + Enter
        private static string GetHotKeyText(HotKeyValue hotKeyValue)
        {
            string text = "";
            if ((hotKeyValue.Modifiers & ModifierKeysType.Control) != 0) text += "Ctrl + ";
            if ((hotKeyValue.Modifiers & ModifierKeysType.Shift) != 0) text += "Shift + ";
            if ((hotKeyValue.Modifiers & ModifierKeysType.Alt) != 0) text += "Alt + ";
            return text + new KeysConverter().ConvertToString((Keys)hotKeyValue.Key);
        }

        //このフォームあての WM_HOTKEY を HotKey イベントにする
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg != NativeMethods.WM_HOTKEY || m.HWnd != form.Handle) return false;
            HotKey?.Invoke(this, new HotKeyEventArgs(m.WParam.ToInt32()));
            return true;
        }
    }
}
