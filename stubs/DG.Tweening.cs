/*
 * Stand-in for the DG.Tweening asset: the scripts only import its namespace.
 */
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
