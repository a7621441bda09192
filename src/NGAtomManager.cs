// The new grammar: a plural subject takes the plural text of its predicate or verbphrase.
public class NGAtomManager : AtomManager
{
    public static void CreateSingleton()
    {
        Instance = new NGAtomManager();
    }

    protected override bool PluralAgreement { get { return true; } }
}
