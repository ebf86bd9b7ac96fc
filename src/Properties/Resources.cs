namespace MS8236DataView.Properties
{
    /// <summary>
    /// Marks the assembly that holds Resources.resx; Form1 reads the strings by name through a
    /// ResourceManager.
    /// </summary>
    internal class Resources
    {
    }
}
