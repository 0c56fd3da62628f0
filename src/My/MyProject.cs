namespace wol_synology.My
{
    /// <summary>
    /// My.Computer of Visual Basic: the VB runtime's own Computer, used for the ping and the sounds.
    /// </summary>
    internal static class MyProject
    {
        internal static readonly Microsoft.VisualBasic.Devices.Computer Computer = new Microsoft.VisualBasic.Devices.Computer();
    }
}
