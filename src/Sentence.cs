// A line of a scene's dialogue: the role that says it (0 or 1), its text and its ID.
public class Sentence
{
    public int GentelmanIndex;
    public string Text;
    public string ID;

    public Sentence(int gentelmanIndex, string text, string id)
    {
        GentelmanIndex = gentelmanIndex;
        Text = text;
        ID = id;
    }
}
