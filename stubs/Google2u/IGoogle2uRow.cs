// Stand-in for the Google2u plug-in's interfaces, which its generated rows implement.
namespace Google2u
{
    public interface IGoogle2uRow
    {
    }
}
