public partial class ModuleInfoAttribute
{
    /// <summary>
    /// Copies both arguments unchanged into the fields of the same names.
    /// </summary>
    public ModuleInfoAttribute(int count, string Modules)
    {
        this.count = count;
        this.Modules = Modules;
    }
}
