// Stand-in for the soft keyboard of the Compact Framework, Microsoft.WindowsCE.Forms.InputPanel.
// There is no soft keyboard here: Enabled only records whether it would be shown.
namespace Microsoft.WindowsCE.Forms
{
    /// <summary>
    /// The soft keyboard.
    /// </summary>
    public class InputPanel
    {
        public bool Enabled { get; set; }
    }
}
