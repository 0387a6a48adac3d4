using System.Drawing;
using Extensibility;
using Microsoft.Office.Core;

namespace WordKutools2
{
    /// <summary>
    /// The interface a loader calls on the add-in: its ribbon XML, its start, the ribbon callbacks
    /// and its actions by ribbon control id.
    /// </summary>
    public interface WYIConnect
    {
        string GetCustomUI(string RibbonID);

        void OnConnectionKutools(object application, ext_ConnectMode connectMode, COMAddIn AddInInst, object KutoolsConnect);

        void LoadUI(IRibbonUI ribbonUI);

        void Button_OnAction(IRibbonControl ribbonControl);

        string Controls_GetLabel(IRibbonControl ribbonControl);

        Bitmap Controls_GetImage(IRibbonControl ribbonControl);

        string Controls_GetSupertip(IRibbonControl ribbonControl);

        string Controls_GetScreentip(IRibbonControl ribbonControl);

        void RefreshLanguages(int LCid);

        bool CallActions(string ActionName, int ActionID);
    }
}
