/*
 * Maps each GoruhSarfasl group to the MahaleErae it is reported under, and supplies two matching
 * lists of T-SQL scripts that keep mirror tables in step with Code, Sanad and Tafsily.
 * CreateAllMyTriggers puts each statement in its own array element because SQL Server requires
 * CREATE TRIGGER and CREATE PROCEDURE to start their own batch, so callers must execute the
 * elements one by one. DropAllMyTriggers removes the same eight triggers and the GetDataByQuery
 * procedure. Running the drop list before the create list lets the objects be rebuilt, since
 * creating a trigger that already exists fails.
 */
namespace DataAccessLib
{
    using DataAccessLib.Models;
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Migrations;
    using System.Data.Entity.Migrations.Builders;
    using System.Data.Entity.Migrations.History;
    using System.Data.Entity.Migrations.Infrastructure;
    using System.Data.Entity.Migrations.Model;
    using System.Data.Entity.Migrations.Sql;
    using System.Data.Common;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Data.SqlClient;

    public static class CommonMethods
    {
        #region String

        /// <summary>
        /// The first five groups map to Taraznameh and the next three to Sud_o_Zian. Entezami, and
        /// any value outside the listed cases, map to None, so an undefined value cast to the enum
        /// yields None rather than throwing.
        /// </summary>
        public static MahaleErae ToMahaleErae(this GoruhSarfasl Sarfasl) {
            switch (Sarfasl)
            {
                case GoruhSarfasl.DaraiJari: return MahaleErae.Taraznameh;
                case GoruhSarfasl.DaraiSabet: return MahaleErae.Taraznameh;
                case GoruhSarfasl.BedehiJari: return MahaleErae.Taraznameh;
                case GoruhSarfasl.BedehiBolandModatVaZakhayer: return MahaleErae.Taraznameh;
                case GoruhSarfasl.SarmayehVaHoghughSahebanSaham: return MahaleErae.Taraznameh;
                case GoruhSarfasl.Daramad: return MahaleErae.Sud_o_Zian;
                case GoruhSarfasl.GheymatTamamShode: return MahaleErae.Sud_o_Zian;
                case GoruhSarfasl.Hazineh: return MahaleErae.Sud_o_Zian;
                case GoruhSarfasl.Entezami: return MahaleErae.None;  
                default:
                    return MahaleErae.None;
            }
        }

        #endregion

        #region Sql

        /// <summary>
        /// Each element is a standalone batch. The sysobjects existence test makes a rerun harmless
        /// when a trigger is already gone, and the procedure uses the DROP PROCEDURE IF EXISTS form
        /// for the same effect. The elements follow the same order as CreateAllMyTriggers, and a
        /// new array is built on every call.
        /// </summary>
        public static string[] DropAllMyTriggers()
        {
            string[] OutPut = new string[] {
                "if exists (select * from sysobjects where id = object_id(N'[dbo].[CursorCode_AfterInsert]') and objectproperty(id, N'IsTrigger') = 1)	drop trigger dbo.CursorCode_AfterInsert"
                ,"if exists (select * from sysobjects where id = object_id(N'[dbo].[CursorCode_AfterUpdate]') and objectproperty(id, N'IsTrigger') = 1)	drop trigger dbo.CursorCode_AfterUpdate"
                ,"if exists (select * from sysobjects where id = object_id(N'[dbo].[CursorSanad_AfterInsert]') and objectproperty(id, N'IsTrigger') = 1)	drop trigger dbo.CursorSanad_AfterInsert"
                ,"if exists (select * from sysobjects where id = object_id(N'[dbo].[CursorSanad_AfterUpdate]') and objectproperty(id, N'IsTrigger') = 1)	drop trigger dbo.CursorSanad_AfterUpdate"
                ,"if exists (select * from sysobjects where id = object_id(N'[dbo].[CursorSelect_AfterInsert]') and objectproperty(id, N'IsTrigger') = 1)	drop trigger dbo.CursorSelect_AfterInsert"
                ,"if exists (select * from sysobjects where id = object_id(N'[dbo].[CursorSelect_AfterUpdate]') and objectproperty(id, N'IsTrigger') = 1)	drop trigger dbo.CursorSelect_AfterUpdate"
                ,"if exists (select * from sysobjects where id = object_id(N'[dbo].[CursorTafsily_AfterInsert]') and objectproperty(id, N'IsTrigger') = 1) drop trigger dbo.CursorTafsily_AfterInsert"
                ,"if exists (select * from sysobjects where id = object_id(N'[dbo].[CursorTafsily_AfterUpdate]') and objectproperty(id, N'IsTrigger') = 1) drop trigger dbo.CursorTafsily_AfterUpdate"
                ,"drop procedure IF EXISTS[dbo].[GetDataByQuery]"
            };
            return OutPut;
        }

        public static string[] CreateAllMyTriggers()
        {
            // Insert triggers copy new rows into the mirror tables. CursorCode takes select * from
            // inserted, so its columns must match Code in count and order, while the other insert
            // triggers name their columns. Update triggers join inserted to the mirror on
            // mirror.IDOfTafsily = source.ID, refresh the data columns, and assign RowID and
            // IDOfTafsily to themselves, which leaves them unchanged. Tafsily carries two insert
            // and two update triggers, feeding both CursorSelect and CursorTafsily.
            string[] OutPut = new string[] {
               "create trigger CursorCode_AfterInsert on Code After Insert as insert into CursorCode select * from inserted",
               @"CREATE TRIGGER [dbo].[CursorCode_AfterUpdate]
					ON [dbo].[Code]
					AFTER UPDATE
					AS
					    UPDATE CursorCode
					    SET RowID = CursorCode.RowID,
							IDOfTafsily = CursorCode.IDOfTafsily,
							NameOfTafsily = TriggerOnCode.NameOfTafsily,
							Code = TriggerOnCode.Code

						FROM inserted as TriggerOnCode join CursorCode On CursorCode.IDOfTafsily = TriggerOnCode.ID ",
               "create trigger CursorSanad_AfterInsert on Sanad After Insert as insert into CursorSanad select RowID,ID,Date,Number,ShomareEbtedaii,Mande from inserted",
               @"CREATE TRIGGER [dbo].[CursorSanad_AfterUpdate]
					ON [dbo].[Sanad]
					AFTER UPDATE
					AS
					    UPDATE CursorSanad
					    SET RowID = CursorSanad.RowID,
						    IDOfTafsily = CursorSanad.IDOfTafsily,
						    Date = TriggerOnSanad.Date,
						    Number = TriggerOnSanad.Number,
						    Mande = TriggerOnSanad.Mande,
						    ShomareEbtedaii = TriggerOnSanad.ShomareEbtedaii
						FROM inserted as TriggerOnSanad join CursorSanad On CursorSanad.IDOfTafsily = TriggerOnSanad.ID",
               "create trigger CursorSelect_AfterInsert on Tafsily After Insert as insert into CursorSelect select RowID,ID,IDOfGroupOfTafsily,Code,Name  from inserted",
               @"CREATE TRIGGER [dbo].[CursorSelect_AfterUpdate]
					ON [dbo].[Tafsily]
					AFTER UPDATE
					AS
					    UPDATE CursorSelect 
					    SET RowID = CursorSelect.RowID,
						    IDOfGroupOfTafsily = TriggerOnTafsily.IDOfGroupOfTafsily,
						    IDOfTafsily = CursorSelect.IDOfTafsily,
						    Code = TriggerOnTafsily.Code,
						    Name = TriggerOnTafsily.Name 
						FROM inserted as TriggerOnTafsily join CursorSelect On CursorSelect.IDOfTafsily = TriggerOnTafsily.ID",
               "create trigger CursorTafsily_AfterInsert on Tafsily After Insert as insert into CursorTafsily select RowID,ID,Code,Name  from inserted",
               @"CREATE TRIGGER [dbo].[CursorTafsily_AfterUpdate]
					ON [dbo].[Tafsily]
					AFTER UPDATE
					AS
					    UPDATE CursorTafsily
					    SET RowID = CursorTafsily.RowID,
                        IDOfTafsily = CursorTafsily.IDOfTafsily,
					    Code = TriggerOnTafsily.Code,
					    Name = TriggerOnTafsily.Name
						FROM inserted as TriggerOnTafsily join CursorTafsily On CursorTafsily.IDOfTafsily = TriggerOnTafsily.ID",
                @"CREATE PROCEDURE [dbo].[GetDataByQuery] ( @query nvarchar(Max))
					AS
					BEGIN
						EXECUTE(@query);
					END"
            };



            // GetDataByQuery, the last element, executes whatever text it receives in @query as
            // dynamic SQL.
            return OutPut;
        }

        #endregion
    }
}
