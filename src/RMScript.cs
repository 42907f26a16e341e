public partial class RMScript : RandomMap
{
    /// <summary>
    /// All generation happens in PostInitSetup; its effects are read from Log.
    /// </summary>
    public override void Generate()
    {
        PostInitSetup();
    }
}
