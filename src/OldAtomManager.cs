// The old grammar: the same sentence shape, always in the singular.
public class OldAtomManager : AtomManager
{
    public static void CreateSingleton()
    {
        Instance = new OldAtomManager();
    }

    protected override bool PluralAgreement { get { return false; } }
}
