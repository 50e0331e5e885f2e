// Stand-in for the Microsoft HTML Object Library's interop types, which no registry here serves.
// It holds only the two interfaces that the library names as property types, with no members,
// since nothing calls any.
namespace mshtml
{
    public interface DispHTMLDocument
    {
    }

    public interface IHTMLElement
    {
    }
}
