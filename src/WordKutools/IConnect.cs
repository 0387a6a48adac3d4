namespace WordKutools
{
    /// <summary>
    /// The interface a loader calls on the add-in: its ribbon XML, its start and its actions by
    /// ribbon control id.
    /// </summary>
    public interface IConnect
    {
        string GetCustomUI(string RibbonID);

        void Init();

        void Start(object application, Extensibility.ext_ConnectMode connectMode, Microsoft.Office.Core.COMAddIn AddInInst, object wordKutoolsConnect);

        bool CallActions(string ActionName, int ActionID);
    }
}
