/*
 * Same members in the same order as the on-load enum, so the numeric values match.
 */
namespace WpfCustomControlLibraries
{
    public enum DateShamsiFillBehaviorOnLostFocus { NoFill, FillWithCurrentShamsiDate, FillWithDateShamsiOfAccounting}
}
