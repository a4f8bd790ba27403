namespace CommonLib.NumberToWordsLib
{
    /// <summary>
    /// English is 0 and therefore the default.
    /// </summary>
    public enum Language { English, Persian }
    /// <summary>
    /// نشان دهنده گروه رقم های این عدد می باشد
    /// مثال :
    /// سیصد و بیست و یک هزار
    /// =====================
    /// گروه چهار : هزار می باشد چون رند شده است
    /// گروه سه : سی صد = رقم صدگان سه
    /// گروه دو : بیست = رقم دوتایی بیست و یک
    /// گروه یک : یک = رقم رقم یکی یک 
    /// </summary>
    public enum DigitGroup { Ones, Teens, Tens, Hundreds, Thousands };

}
