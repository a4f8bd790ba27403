using DataAccessLib.Models;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Data;
using System.Xml.Serialization;

namespace LorviTra.Models;

/// <summary>
/// Search-filter field with display formatting and pick lists. Its five base columns are inherited
/// from FiveColumnM.
/// </summary>
public class DynamicSearchPropertyConditionExpressionM<T> : FiveColumnM<int, T, int, int, T>
{
    #region Fields
    string _PropertyTitle;
    int _PropertyTypeIndex;
    bool _ReturnedValueConvertedToString;
    string _FormulaValue;
    bool _HasFormulaValue;
    bool _DigitGroup;
    int _Precision;
    ObservableCollection<SearchableComboBoxItemM> _OrginalComboItems;
    ICollectionView _ComboBoxItems;
    ObservableCollection<SearchableComboBoxItemM> _OrginalComboItems2;
    ICollectionView _ComboBoxItems2;
    #endregion

    /// <summary>
    /// Marked as an error so code cannot call it. The attribute does not block creation through
    /// reflection.
    /// </summary>
    [Obsolete("Dont Use It", true)]
    public DynamicSearchPropertyConditionExpressionM() : base() { }

    /// <summary>
    /// Both T columns start at defaultValue, the first and fourth int columns at -1, and the third
    /// at 0.
    /// </summary>
    public DynamicSearchPropertyConditionExpressionM(T defaultValue) : base(-1, defaultValue, 0, -1, defaultValue)
    {
    }

    #region ******** پراپرتی ها ********
    /// <summary>
    /// شناسه یکتا
    /// </summary>
    public Guid ID { get; set; }
    /// <summary>
    /// شناسه ی فیلد
    /// </summary>
    public string PropertyName { get; set; }
    /// <summary>
    /// نمایش عنوان فیلد در جدول
    /// </summary>
    public string PropertyTitle
    {
        get => _PropertyTitle;
        set
        {
            _PropertyTitle = value;
            RaisePropertyChanged(() => PropertyTitle);
        }
    }
    /// <summary>
    /// شماره ی نوع فیلد
    /// <para>
    /// 0 : خطی
    /// </para>
    /// <para>
    /// 1 : دوتاریخ
    /// </para>
    /// </summary>
    public int PropertyTypeIndex
    {
        get => _PropertyTypeIndex;
        set
        {
            _PropertyTypeIndex = value;
            RaisePropertyChanged(() => PropertyTypeIndex);
        }
    }
    /// <summary>
    /// نتیجه بصورت رشته تبدیل باشد
    /// </summary>
    public bool ReturnedValueConvertedToString
    {
        get => _ReturnedValueConvertedToString;
        set
        {
            _ReturnedValueConvertedToString = value;
            RaisePropertyChanged(() => ReturnedValueConvertedToString);
        }
    }
    /// <summary>
    /// مقدار فارمولی
    /// </summary>
    public string FormulaValue
    {
        get => _FormulaValue;
        set
        {
            _FormulaValue = value;
            RaisePropertyChanged(() => FormulaValue);
        }
    }
    /// <summary>
    /// ایا مقدار فارمولی تعریف شده است؟
    /// </summary>
    public bool HasFormulaValue
    {
        get => _HasFormulaValue;
        set
        {
            _HasFormulaValue = value;
            RaisePropertyChanged(() => HasFormulaValue);
        }
    }
    /// <summary>
    /// آیا گروه بندی هزارگان بر ای این فیلد لحاظ گردد؟
    /// </summary>
    public bool DigitGroup
    {
        get => _DigitGroup;
        set
        {
            // Setters in this class raise PropertyChanged on every assignment, even when the value
            // is unchanged.
            _DigitGroup = value ;
            RaisePropertyChanged(() => DigitGroup);
        }
    }
    /// <summary>
    /// تعداد ارقام اعشار
    /// </summary>
    public int Precision 
    {  
        get => _Precision; 
        set
        {

            _Precision = value;
            RaisePropertyChanged(() => Precision);
        }
    }
    /// <summary>
    /// لیست موارد قابل انتخاب
    /// </summary>
    public ObservableCollection<SearchableComboBoxItemM> OrginalComboItems
    {
        get => _OrginalComboItems;
        set
        {
            _OrginalComboItems = value;
            RaisePropertyChanged(() => OrginalComboItems);
            // The view is taken after the list is stored, so ComboBoxItems always follows the
            // latest list. GetDefaultView returns the view shared by every binding to the same
            // collection, so a filter or sort set on it shows wherever that collection is bound.
            ComboBoxItems = CollectionViewSource.GetDefaultView(value);
        }
    }
    /// <summary>
    /// برای int
    /// </summary>
    [XmlIgnore]
    public ICollectionView ComboBoxItems
    {
        get => _ComboBoxItems;
        // Private: it changes only through OrginalComboItems.
        private set
        {
            _ComboBoxItems = value;
            RaisePropertyChanged(() => ComboBoxItems);
        }
    }

    /// <summary>
    /// لیست موارد قابل انتخاب * فقط ورژن فعلی هستش *
    /// </summary>
    public ObservableCollection<SearchableComboBoxItemM> OrginalComboItems2
    {
        get => _OrginalComboItems2;
        set
        {
            _OrginalComboItems2 = value;
            RaisePropertyChanged(() => OrginalComboItems2);
            // Same pairing for the second list, which feeds ComboBoxItems2.
            ComboBoxItems2 = CollectionViewSource.GetDefaultView(value);
        }
    }
    /// <summary>
    /// برای دو تاریخ
    /// </summary>
    [XmlIgnore]
    public ICollectionView ComboBoxItems2
    {
        get => _ComboBoxItems2;
        private set
        {
            _ComboBoxItems2 = value;
            RaisePropertyChanged(() => ComboBoxItems2);
        }
    }
    #endregion
}
