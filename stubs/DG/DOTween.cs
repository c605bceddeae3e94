// Stand-in for the DOTween library's namespace: only its `using` is present in the code; plain.
namespace DG.Tweening
{
    public static class DOTween { }
}
