using System;

namespace LorviTra.Models;

/// <summary>
/// جزئیات مربوط به اضافه کردن گزارش توسط کاربران
/// </summary>
[System.ComponentModel.DataAnnotations.Schema.Table("cvgrescvbnjuytgf")]
public class CustomReportUserAccessM
{
    /// <summary>
    /// شناسه ی گزارش
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Column("orieuya")]
    public Guid ReportID { get; set; }
    /// <summary>
    /// شناسه ی کاربر
    /// </summary>
    [System.ComponentModel.DataAnnotations.Schema.Column("dfshjs")]
    public int UserID { get; set; }
}
