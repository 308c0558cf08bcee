/*
 * Static entry points that start and stop the editor by forwarding to the Core.EventListener
 * singleton; Initialize passes that singleton's result back unchanged.
 */
using System;

namespace feh
{
    public partial class Api
    {
        /// <summary>
        /// エディタ本体を起動する（hwnd：メインウインドウ、proc：normal／update_input_diff、project：FlowChart フォルダ）
        /// </summary>
        public static bool Initialize(int hwnd, string proc, string debugger, string project)
        {
            return Core.EventListener.Instance.Initialize(hwnd, proc, debugger, project);
        }

        /// <summary>
        /// エディタ本体を終了する
        /// </summary>
        public static void Terminate()
        {
            Core.EventListener.Instance.Terminate();
        }
    }
}
