/*
 * Three fill choices on load, with NoFill as the default 0.
 */
namespace WpfCustomControlLibraries
{
    public enum DateShamsiFillBehaviorOnLoad { NoFill, FillWithCurrentShamsiDate, FillWithDateShamsiOfAccounting }
}
