// Stands in for the engine's companion type library "VBEnumerable20": the enumerator interface that
// the engine's collection classes implement. Written from its implementers in idms20.
namespace VBEnumerable20
{
    using System.Runtime.InteropServices;

    public interface IVBEnumerable
    {
        int GetNext([In, Out] ref object NextItem);

        int Reset();

        int Skip([In] int plSkipItemCount);
    }
}
