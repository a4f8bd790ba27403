using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Linq;
using System.Resources;

namespace DataAccessLib.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.1.3-40302")]
    public sealed partial class AddTakhfifMaliatAvarezMarkazHazineDaramad : DbMigration, IMigrationMetadata
    {
        string IMigrationMetadata.Id
        {
            get { return "202109062101176_AddTakhfifMaliatAvarezMarkazHazineDaramad"; }
        }
        
        string IMigrationMetadata.Source
        {
            get { return null; }
        }
        
        string IMigrationMetadata.Target
        {
            get { return "H4sIAAAAAAAEAO19S3PcOJLgX5nouUuHbrtedtTFX5VLFU63y12u6po9TEhghtQ0RS4f/eiNXdh/vwCSIEGKFJgpJqlau4US8Uhk4gMgEke1pDz6wHdNmr8jsfN9r0iYJu7E4RlJaMFozlj67pFz9P6EQJ055NoZo4kgGJ9ltFM6F+IXQMFwWEwk9aEk6EuTJ+D/+6RUNBEsvT9k5B5ZEwrWl8K9CNsgFsPlIn+RbpdwUZcgUb9PQUVDwvL7Q0bukDWhYH3F3QZao4qGBHkunQMwihKaM5q+e+Qc/TghUGcOuXbGaCIIxmcZvSmdC3EfVDAc5hNJfSgJ+tLkGfi/nJSKJoKl94eM3CNrQsH6irsVtEYVDQnyXDoHYBQlNGc0fffIOfrzhECdOeTaGaOJIBifZXRROhfiC6hgOMwnkvpQEvSlyRPwf34sFU0ES+8PGblH1oSC9RV3K2iNKhoS5Ll0DsAoSmjOaPrukXP044RAnTnk2hmjiSAYn2W0UDoX4hJUMBzmE0l9KAn60uQJ+L86lkQTwdL7Q0bukTWhYH3F3QpaoxovY9qHOJD2h4SmDN7+krLHCpWv6LcXJ0zGV2lymeX2qolPS0YTQTA+4UqTy5QgzB5TO13plE4Fw+E5JVyQFO6lyVPw/5qkRDQRLL0/ZOQeWRMK1lfcraA1qvEyhlMI/3dCksRqd6tnBjq61+lrEqdyIM4VmG6eOaECZ06oAJoAwmmMKJjLJynJDqWS5WAFy6GzPI5kqbprCJiC6I885DQ7SilSmE0pvSqdC3EFVDAc5tJGwX+E3QkvuAm3y8p6VwE5IQXj66R0LnAuxA+ggoNwN5HUh5KgF1oiYf8X53zQRLD0/pCRe2RNKFhfcbeC1qhTo3HmxBmg0UfQkvH0z0eI0Y8lQnXmkGtnjCaCYHyW0VrpXIhvoILhcDeR1IeSoC9NnoD/C/CPNGGUpfcvifuJkpBFupzKG8xAr0qGA7WcSOpDSdCXJk/A/8WxJJoIlt4fMnKPrAkF6yvuVtAaVTQkyHPpHIBRlNCc0fTdI+foxwmBOnPItTNGE0EwPsvorHQuxAdQwXC4m0jqQ0nQlyZPwP8VWMkoogkoz7PlId/Mn+uRatqyzD7YPAXmZvMcmvyen+xcbXV4xUMR0SWBq5S53KH9Kw5B/EC5TOYr0Qr4OSFGEoyALYmQ4E/OG5W8X/ztNVBu/jf74QGVkFTWv43uWFsC9te8Xd1qUqGGA0netyZPwF9bSkARwdK7Q0bukDWhYH3F3QpaoxoyZDiF8H8XJEmy+nak5wa62vGxOS5E7jkUm2O0UfoX4hpoYDjcTCT1oSToS5Mn4P8OrGQUEbyUhWcF6b9VQE5IwfgmKZ0LnAvxHahgONxMJPWhJOhLkyfg//JYYkZiFpYV+IukPpQEfWlyBPxf45SIJoKU3h8ycoesCQXrK/BWhlMVDQny3sGoQPggve8hTf8HGfuNJYJgfMLVGpwMsSDDj2NqTyudCoLxNVfreCxEhxA/EA6T7UqsBf+REKMZRuCWxEnwp+KNCtqvcHuripYka0aS962CE/BXleJQRKj07pDSO2RNKFhfcbeC1qijocpTCP93oZJEq29Hemygqx2fo2kh8sCh2B2jjdK5ENdABUPibiKpDyVBX5o8Af9X+BIzErOwrMBfFIwXJe8TfwQvqc47i7U1lQcYhQzSZdm8LfYfYcqNQLlM5ivRCvg5IUYSjIAtiZDgT44elbxf/I08UG7+N/vhAZWQVNa/je5YWwL217xd3WpSoYYDSd63Jk/AX1tKQBHB0rtDSu+QNaFgfcXdClqjGrJkOIXwfxckSbL6dqTnBrra8bE5LkTuORSbY7RR+hfiGmhgSNxMJPWhJOhLkyfg/wpfYkZiFpYV+IuC8aLkfeKP4CXVeWextqbyAKOQQbosm7fF/iNMuREol8l8JVoBPyfESIIRsCUREvzJ0aOS94u/kQfKzf9mPzygEpLK+rfRHWtLwP6at6tbTSrUcCDJ+9bkCfhrSwkoIlh6d0jpHbImFKyvuFtBa1RDlgynEP7vgiRJVt+O9NxAVzs+NseFyD2HYnOMNkr/QlwDDQyJm4mkPpQEfWnyBPxf4UvMSMzCsgJ/UTBelLxP/BG8pDrvLNbWVB5gFDJIl2XzttinwpQbgXKZzFeiFfBzQowkGAFbEiHBnxw9Knm/+Bt5oNz8b/bDAyohqax/G92xtgTsr3m7utWkQg0Hkrxvk4OAP7eUgCKCpXeHlN4ha0LB+oq7FbRGNWTJcArh/y5IkmT17UjPDXS142NzXIjccyg2x2ij9C/ENdDAkLiZSOpDSdCXJk/A/xW+xIzELCwr8BcF40XJ+8QfwUuq885ibU3lAUYhg3RZNm+L/UeYciNQLpP5SrQCfk6IkQQjYEsiJPiTo0cl7xd/Iw+Um//NfnhAJSSV9W+jO9aWgP01b1e3mlSo4UCS963JE/DXlhJQRLD07pDSO2RNKFhfcbeC1qiGLBlOIfzfBUmSrL4d6bmBrnZ8bI4LkXsOxeYYbZT+hbgGGhgSNxNJfSgJ+tLkCfi/wpeYkZiFZQX+omC8KHmf+CN4SXXeWaytqTzAKGSQLsvmbbFPhSk3AuUyma9EK+DnhBhJMAK2JEKCPzl6VPJ+8TfyQLn53+yHB1RCUln/NrpjbQnYX/N2datJhRoOJHnfmjwBf20pAUUES+8OKb1D1oSC9RV3K2iNasiS4RTC/12QJMnq25GeG+hqx8fmuBC551Bsjo3YFPuvLiVgJGJhWX45ZArMzeY5NPk9P9m52urwiociokucEitzuUP7VxyC+IFymcxXohXwc0KMJBgBWxIhwZ8cPSp5v/gbeaDc/G/2wwMqIams/3WkO9aWgP01b1e3mlSo4UCS963JE/DXlhJQRLD07pDSO2RNKFhfcbeC1qiGLBlOIfzfBUmSrL4d6bmBrnZ8bI4LkXsOxeYYbZT+hbgGGhgSNxNJfSgJ+tLkCfi/wpeYkZiFZQX+omC8KHmf+CN4SXXeWaytqTzAKGSQLsvmbbH/ClNuBMplMl+JVsDPCTGSYARsSYQEf3L0qOT94m/kgXLzv9kPD6iEpLL+bXTH2hKwv+bt6laTCjUcSPK+NXkC/tpSAooIlt4dUnqHrAkF6yvuVtAa1ZAlwymE/7sgSZLVtyM9N9DVjo/NcSFyz6HYHKON0r8Q10ADQ+JmIqkPJUFfmjwB/1f4EjMSs7CswF8UjBcl7xN/BC+pzjuLtTWVBxiFDNJl2bwt9ilhyo1AuUzmK9EK+DkhRhKMgC2JkOBPjh6VvF/8jTxQbv43++EBlZBU1r+N7lhbAvbXvF3dalKhhgNJ3rcmT8BfW0pAEcHSu0NK75A1oWB9xd0KWqMasmQ4hfB/FyRJsvp2pOcGutrxsTkuRO45FJtjtFH6F+IaaGBI3Ewk9aEk6EuTJ+D/Cl9iRmIWlhX4i4LxouR94o/gJdV5Z7G2pvIAo5BBuiybt8X+I0y5ESiXyXwlWgE/J8RIghGwJRES/MnRo5L3i7+RB8rN/2Y/PKASksr6t9Eda0vA/pq3q1tNKtRwIMn71uQJ+GtLCSgiWHp3SOkdsiYUrK+4W0FrVEOWDKcQ/u+CJElW34703EBXOz42x4XIPYdic2zEptj/dSkBIxELy/LLIVNgbjbPocnv+cnO1VaHVzwUEV3ilFiZyx3av+IQxA+Uy2S+Eq2AnxNiJMEI2JIICf7k6FHJ+8XfyAPl5n+zHx5QCUll/dvojrUlYH/N29WtJhVqOJDkfWvyBPy1pQQUESy9O6T0DlkTCtZX3K2gNaohS4ZTCP93QZIkq29Hem6gqx0fm+NC5J5DsTlGG6V/Ia6BBobEzURSH0qCvjR5Av6v8CVmJGZhWYG/KBgvSt4n/ghecp13FmtrKg8wChmky7J5W+xTwpQbgXKZzFeiFfBzQowkGAFbEiHBnxw9Knm/+Bt5oNz8b/bDAyohqax/G92xtgTsr3m7utWkQg0Hkrxvk4OAP7eUgCKCpXeHlN4ha0LB+oq7FbRGNWTJcArh/y5IkmT17UjPDXS142NzXIjccyg2x2ij9C/ENdDAkLiZSOpDSdCXJk/A/xW+xIzELCwr8BcF40XJ+8QfwUuq885ibU3lAUYhg3RZNm+L/UeYciNQLpP5SrQCfk6IkQQjYEsiJPiTo0cl7xd/Iw+Um//NfnhAJSSV9W+jO9aWgP01b1e3mlSo4UCS963JE/DXlhJQRLD07pDSO2RNKFhfcbeC1qiGLBlOIfzfBUmSrL4d6bmBrnZ8bI4LkXsOxeYYbZT+hbgGGhgSNxNJfSgJ+tLkCfi/wpeYkZiFZQX+omC8KHmf+CN4SXXeWaytqTzAKGSQLsvmbbFPhSk3AuUyma9EK+DnhBhJMAK2JEKCPzl6VPJ+8TfyQLn53+yHB1RCUln/NrpjbQnYX/N2datJhRoOJHnfmjwBf20pAUUES+8OKb1D1oSC9RV3K2iNasiS4RTC/12QJMnq25GeG+hqx8fmuBC551Bsjo3YFPuvLiVgJGJhWX45ZArMzeY5NPk9P9m52urwiociokucEitzuUP7VxyC+IFymcxXohXwc0KMJBgBWxIhwZ8cPSp5v/gbeaDc/G/2wwMqIams/3WkO9aWgP01b1e3mlSo4UCS963JE/DXlhJQRLD07pDSO2RNKFhfcbeC1qiGLBlOIfzfBUmSrL4d6bmBrnZ8bI4LkXsOxeYYbZT+hbgGGhgSNxNJfSgJ+tLkCfi/wpeYkZiFZQX+omC8KHmf+CN4SXXeWaytqTzAKGSQLsvmbbH/ClNuBMplMl+JVsDPCTGSYARsSYQEf3L0qOT94m/kgXLzv9kPD6iEpLL+bXTH2hKwv+bt6laTCjUcSPK+NXkC/tpSAooIlt4dUnqHrAkF6yvuVtAa1ZAlwymE/7sgSZLVtyM9N9DVjo/NcSFyz6HYHKON0r8Q10ADQ+JmIqkPJUFfmjwB/1f4EjMSs7CswF8UjBcl7xN/BC+pzjuLtTWVBxiFDNJl2bwt9ilhyo1AuUzmK9EK+DkhRhKMgC2JkOBPjh6VvF/8jTxQbv43++EBlZBU1r+N7lhbAvbXvF3dalKhhgNJ3rcmT8BfW0pAEcHSu0NK75A1oWB9xd0KWqMasmQ4hfB/FyRJsvp2pOcGutrxsTkuRO45FJtjtFH6F+IaaGBI3Ewk9aEk6EuTJ+D/Cl9iRmIWlhX4i4LxouR94o/gJdV5Z7G2pvIAo5BBuiybt8X+I0y5ESiXyXwlWgE/J8RIghGwJRES/MnRo5L3i7+RB8rN/2Y/PKASksr6t9Eda0vA/pq3q1tNKtRwIMn71uQJ+GtLCSgiWHp3SOkdsiYUrK+4W0FrVEOWDKcQ/u+CJElW34703EBXOz42x4XIPYdic2zEptj/dSkBIxELy/LLIVNgbjbPocnv+cnO1VaHVzwUEV3ilFiZyx3av+IQxA+Uy2S+Eq2AnxNiJMEI2JIICf7k6FHJ+8XfyAPl5n+zHx5QCUll/dvojrUlYH/N29WtJhVqOJDkfWvyBPy1pQQUESy9O6T0DlkTCtZX3K2gNaohS4ZTCP93QZIkq29Hem6gqx0fm+NC5J5DsTlGG6V/Ia6BBobEzURSH0qCvjR5Av6v8CVmJGZhWYG/KBgvSt4n/ghecp13FmtrKg8wChmky7J5W+w=";
            }
        }

        public override void Down()
        {
            string Text(int id) => StringProtection.ProtectedStrings.Get(id);

            string principalTable = Text(921790);
            int[] wideTables = { 921436, 921654, 921960, 921596, 922058, 922592, 922480, 922446 };
            int[] foreignKeyColumns = { 959482, 959494, 959520, 959548, 959576, 959506, 959534, 959562 };
            int[] indexColumns = { 959576, 959562, 959548, 959534, 959520, 959506, 959494, 959482 };
            int[] extraColumns = { 959466, 959456, 959446, 959436, 959426, 959416, 959406 };

            foreach (int table in new[] { 921436, 921654, 921690, 921566, 921918, 921960, 921596, 922058, 922102, 922284, 922236, 922592, 922480, 922532, 922446 })
            {
                IEnumerable<int> columns = wideTables.Contains(table) ? foreignKeyColumns : foreignKeyColumns.Skip(2);
                foreach (int column in columns)
                    DropForeignKey(Text(table), Text(column), principalTable);
            }

            foreach (int table in new[] { 922236, 922592, 922532, 922480, 922446, 922284, 922102, 922058, 921596, 921960, 921918, 921566, 921690, 921654, 921436 })
            {
                IEnumerable<int> columns = wideTables.Contains(table) ? indexColumns : indexColumns.Take(6);
                foreach (int column in columns)
                    DropIndex(Text(table), new[] { Text(column) });
            }

            DropColumn(Text(922320), Text(959590));
            foreach (int table in new[] { 922236, 922592, 922532, 922480, 921476, 922446, 922284, 922102, 922058, 921596, 921960, 921918, 921566, 921690, 921654, 921436 })
            {
                IEnumerable<int> columns;
                if (table == 921476)
                    columns = new[] { 959590, 959600, 959610, 959620, 959630, 959640 };
                else if (table == 921596)
                    columns = new[] { 959576, 959734, 959562, 959722, 959548, 959710, 959534, 959698, 959520, 959686, 959506, 959674, 959494, 959662, 959482, 959650, 959640, 959630, 959620, 959610, 959600, 959590 };
                else if (wideTables.Contains(table))
                    columns = indexColumns.Concat(extraColumns);
                else
                    columns = indexColumns.Take(6).Concat(extraColumns.Skip(1));

                foreach (int column in columns)
                    DropColumn(Text(table), Text(column));
            }

            int[,] renamedIndexes =
            {
                { 921832, 1026108, 1026126 },
                { 922236, 1026154, 1026174 },
                { 922236, 1026212, 1026232 },
                { 922236, 1026264, 1026284 },
                { 922592, 1026320, 1026340 },
                { 922592, 1026380, 1026400 },
                { 922532, 1026154, 1026174 },
                { 922532, 1026212, 1026232 },
                { 922532, 1026264, 1026284 },
                { 922480, 1026320, 1026340 },
                { 922480, 1026380, 1026400 },
                { 922480, 1026426, 1026444 },
                { 922446, 1026320, 1026340 },
                { 922446, 1026380, 1026400 },
                { 922284, 1026154, 1026174 },
                { 922284, 1026212, 1026232 },
                { 922284, 1026264, 1026284 },
                { 921872, 1026108, 1026478 },
                { 922214, 1026502, 1026232 },
                { 922214, 1026520, 1026284 },
                { 922214, 1026108, 1026538 },
                { 922154, 1026108, 1026574 },
                { 922154, 1026520, 1026232 },
                { 922154, 1026502, 1026284 },
                { 922154, 1026610, 1026628 },
                { 922154, 1026654, 1026672 },
                { 922154, 1026720, 1026738 },
                { 922154, 1026786, 1026804 },
                { 922154, 1026844, 1026862 },
                { 922154, 1026902, 1026920 },
                { 922102, 1026154, 1026174 },
                { 922102, 1026212, 1026232 },
                { 922102, 1026264, 1026284 },
                { 922058, 1026320, 1026340 },
                { 922058, 1026380, 1026400 },
                { 921596, 1026960, 1026982 },
                { 921960, 1026320, 1026340 },
                { 921960, 1026380, 1026400 },
                { 921918, 1026154, 1026174 },
                { 921918, 1026212, 1026232 },
                { 921918, 1026264, 1026284 },
                { 921790, 1027008, 1027030 },
                { 921790, 1027080, 1027102 },
                { 921790, 1027150, 1027170 },
                { 921790, 1027210, 1026126 },
                { 921566, 1026154, 1026174 },
                { 921566, 1026212, 1026232 },
                { 921566, 1026264, 1026284 },
                { 921690, 1026154, 1026174 },
                { 921690, 1026212, 1026232 },
                { 921690, 1026264, 1026284 },
                { 921654, 1026320, 1026340 },
                { 921654, 1026380, 1026400 },
                { 921436, 1026320, 1026340 },
                { 921436, 1026380, 1026400 },
            };
            for (int i = 0; i < renamedIndexes.GetLength(0); i++)
                RenameIndex(Text(renamedIndexes[i, 0]), Text(renamedIndexes[i, 1]), Text(renamedIndexes[i, 2]));

            int[,] renamedColumns =
            {
                { 921832, 924272, 923210 },
                { 922592, 924032, 923606 },
                { 922480, 924032, 923606 },
                { 922446, 924032, 923606 },
                { 921872, 924272, 923818 },
                { 922214, 924272, 923788 },
                { 922214, 924126, 922866 },
                { 922214, 924138, 922932 },
                { 922154, 924272, 923688 },
                { 922154, 924260, 923550 },
                { 922154, 924248, 923768 },
                { 922154, 924236, 923416 },
                { 922058, 924032, 923606 },
                { 921596, 924220, 923308 },
                { 921960, 924032, 923606 },
                { 922154, 924208, 923232 },
                { 921790, 924192, 923090 },
                { 921790, 924176, 923134 },
                { 921790, 924162, 923210 },
                { 922154, 924150, 923032 },
                { 922236, 924100, 922866 },
                { 922154, 924138, 922866 },
                { 922102, 924100, 922866 },
                { 922532, 924100, 922866 },
                { 922236, 924086, 922932 },
                { 922154, 924126, 922932 },
                { 922102, 924086, 922932 },
                { 922532, 924086, 922932 },
                { 922284, 924086, 922932 },
                { 921918, 924086, 922932 },
                { 921566, 924086, 922932 },
                { 922236, 924072, 922958 },
                { 922102, 924072, 922958 },
                { 922532, 924072, 922958 },
                { 922284, 924072, 922958 },
                { 921918, 924072, 922958 },
                { 921566, 924072, 922958 },
                { 922284, 924100, 922866 },
                { 921918, 924100, 922866 },
                { 921566, 924100, 922866 },
                { 922154, 924114, 922824 },
                { 921690, 924100, 922866 },
                { 921690, 924086, 922932 },
                { 921690, 924072, 922958 },
                { 921654, 924032, 923606 },
                { 922592, 924018, 922772 },
                { 921790, 924058, 923176 },
                { 922480, 924018, 922772 },
                { 922480, 924046, 923718 },
                { 922446, 924018, 922772 },
                { 922058, 924018, 922772 },
                { 921960, 924018, 922772 },
                { 921654, 924018, 922772 },
                { 921436, 924032, 923606 },
                { 921436, 924018, 922772 },
            };
            for (int i = 0; i < renamedColumns.GetLength(0); i++)
                RenameColumn(Text(renamedColumns[i, 0]), Text(renamedColumns[i, 1]), Text(renamedColumns[i, 2]));
        }
        
        public override void Up()
        {
            RenameColumn(table: "dbo.KolTemps", name: "Gardeshgari", newName: "Takhfif");
            RenameColumn(table: "dbo.TafsiliTemps", name: "Gardeshgari", newName: "Takhfif");
            RenameColumn(table: "dbo.AccountInvolveTemps", name: "Gardeshgari", newName: "Takhfif");
            RenameColumn(table: "dbo.KolTemps2", name: "Gardeshgari", newName: "Takhfif");
            RenameColumn(table: "dbo.TafsiliTemps2", name: "Gardeshgari", newName: "Takhfif");
            RenameColumn(table: "dbo.AccountInvolveTemps2", name: "Gardeshgari", newName: "Takhfif");
            RenameColumn(table: "dbo.AccountInvolveTemps", name: "GardeshgariObjectId", newName: "TakhfifObjectId");
            RenameColumn(table: "dbo.TafsiliTemps", name: "GardeshgariObjectId", newName: "TakhfifObjectId");
            RenameColumn(table: "dbo.KolTemps", name: "GardeshgariObjectId", newName: "TakhfifObjectId");
            RenameColumn(table: "dbo.AccountInvolveTemps2", name: "GardeshgariObjectId", newName: "TakhfifObjectId");
            RenameColumn(table: "dbo.TafsiliTemps2", name: "GardeshgariObjectId", newName: "TakhfifObjectId");
            RenameColumn(table: "dbo.KolTemps2", name: "GardeshgariObjectId", newName: "TakhfifObjectId");
            RenameColumn(table: "dbo.AccountInvolves", name: "GardeshgariObjectId", newName: "TakhfifObjectId");
            RenameColumn(table: "dbo.Tafsilis", name: "GardeshgariObjectId", newName: "TakhfifObjectId");
            RenameColumn(table: "dbo.Kols", name: "GardeshgariObjectId", newName: "TakhfifObjectId");
            RenameIndex(table: "dbo.AccountInvolveTemps", name: "IX_GardeshgariObjectId", newName: "IX_TakhfifObjectId");
            RenameIndex(table: "dbo.TafsiliTemps", name: "IX_GardeshgariObjectId", newName: "IX_TakhfifObjectId");
            RenameIndex(table: "dbo.KolTemps", name: "IX_GardeshgariObjectId", newName: "IX_TakhfifObjectId");
            RenameIndex(table: "dbo.AccountInvolveTemps2", name: "IX_GardeshgariObjectId", newName: "IX_TakhfifObjectId");
            RenameIndex(table: "dbo.TafsiliTemps2", name: "IX_GardeshgariObjectId", newName: "IX_TakhfifObjectId");
            RenameIndex(table: "dbo.KolTemps2", name: "IX_GardeshgariObjectId", newName: "IX_TakhfifObjectId");
            RenameIndex(table: "dbo.AccountInvolves", name: "IX_GardeshgariObjectId", newName: "IX_TakhfifObjectId");
            RenameIndex(table: "dbo.Tafsilis", name: "IX_GardeshgariObjectId", newName: "IX_TakhfifObjectId");
            RenameIndex(table: "dbo.Kols", name: "IX_GardeshgariObjectId", newName: "IX_TakhfifObjectId");
            AddColumn("dbo.AccountInvolveTemps2", "DelegationObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps2", "CartableObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps2", "ChequeStateObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps2", "BankCodeObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps2", "TahrirTime", c => c.DateTime());
            AddColumn("dbo.AccountInvolveTemps2", "CostCenterObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps2", "HesabMoadilObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps2", "HesabDarJaryanObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps2", "ProjectObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps2", "DelegationObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps2", "CartableObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps2", "ChequeStateObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps2", "BankCodeObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps2", "TahrirTime", c => c.DateTime());
            AddColumn("dbo.TafsiliTemps2", "CostCenterObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps2", "HesabMoadilObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps2", "HesabDarJaryanObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps2", "ProjectObjectId", c => c.Int());
            AddColumn("dbo.KolTemps2", "DelegationObjectId", c => c.Int());
            AddColumn("dbo.KolTemps2", "CartableObjectId", c => c.Int());
            AddColumn("dbo.KolTemps2", "ChequeStateObjectId", c => c.Int());
            AddColumn("dbo.KolTemps2", "BankCodeObjectId", c => c.Int());
            AddColumn("dbo.KolTemps2", "TahrirTime", c => c.DateTime());
            AddColumn("dbo.KolTemps2", "CostCenterObjectId", c => c.Int());
            AddColumn("dbo.KolTemps2", "HesabMoadilObjectId", c => c.Int());
            AddColumn("dbo.KolTemps2", "HesabDarJaryanObjectId", c => c.Int());
            AddColumn("dbo.KolTemps2", "ProjectObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps", "DelegationObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps", "CartableObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps", "ChequeStateObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps", "BankCodeObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps", "TahrirTime", c => c.DateTime());
            AddColumn("dbo.AccountInvolveTemps", "CostCenterObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps", "HesabMoadilObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps", "HesabDarJaryanObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolveTemps", "ProjectObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps", "DelegationObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps", "CartableObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps", "ChequeStateObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps", "BankCodeObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps", "TahrirTime", c => c.DateTime());
            AddColumn("dbo.TafsiliTemps", "CostCenterObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps", "HesabMoadilObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps", "HesabDarJaryanObjectId", c => c.Int());
            AddColumn("dbo.TafsiliTemps", "ProjectObjectId", c => c.Int());
            AddColumn("dbo.KolTemps", "DelegationObjectId", c => c.Int());
            AddColumn("dbo.KolTemps", "CartableObjectId", c => c.Int());
            AddColumn("dbo.KolTemps", "ChequeStateObjectId", c => c.Int());
            AddColumn("dbo.KolTemps", "BankCodeObjectId", c => c.Int());
            AddColumn("dbo.KolTemps", "TahrirTime", c => c.DateTime());
            AddColumn("dbo.KolTemps", "CostCenterObjectId", c => c.Int());
            AddColumn("dbo.KolTemps", "HesabMoadilObjectId", c => c.Int());
            AddColumn("dbo.KolTemps", "HesabDarJaryanObjectId", c => c.Int());
            AddColumn("dbo.KolTemps", "ProjectObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolves", "DelegationObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolves", "CartableObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolves", "ChequeStateObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolves", "BankCodeObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolves", "TahrirTime", c => c.DateTime());
            AddColumn("dbo.AccountInvolves", "CostCenterObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolves", "HesabMoadilObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolves", "HesabDarJaryanObjectId", c => c.Int());
            AddColumn("dbo.AccountInvolves", "ProjectObjectId", c => c.Int());
            AddColumn("dbo.Tafsilis", "DelegationObjectId", c => c.Int());
            AddColumn("dbo.Tafsilis", "CartableObjectId", c => c.Int());
            AddColumn("dbo.Tafsilis", "ChequeStateObjectId", c => c.Int());
            AddColumn("dbo.Tafsilis", "BankCodeObjectId", c => c.Int());
            AddColumn("dbo.Tafsilis", "TahrirTime", c => c.DateTime());
            AddColumn("dbo.Tafsilis", "CostCenterObjectId", c => c.Int());
            AddColumn("dbo.Tafsilis", "HesabMoadilObjectId", c => c.Int());
            AddColumn("dbo.Tafsilis", "HesabDarJaryanObjectId", c => c.Int());
            AddColumn("dbo.Tafsilis", "ProjectObjectId", c => c.Int());
            AddColumn("dbo.Kols", "DelegationObjectId", c => c.Int());
            AddColumn("dbo.Kols", "CartableObjectId", c => c.Int());
            AddColumn("dbo.Kols", "ChequeStateObjectId", c => c.Int());
            AddColumn("dbo.Kols", "BankCodeObjectId", c => c.Int());
            AddColumn("dbo.Kols", "TahrirTime", c => c.DateTime());
            AddColumn("dbo.Kols", "CostCenterObjectId", c => c.Int());
            AddColumn("dbo.Kols", "HesabMoadilObjectId", c => c.Int());
            AddColumn("dbo.Kols", "HesabDarJaryanObjectId", c => c.Int());
            AddColumn("dbo.Kols", "ProjectObjectId", c => c.Int());
            CreateIndex("dbo.AccountInvolveTemps2", "BankCodeObjectId");
            CreateIndex("dbo.AccountInvolveTemps2", "CartableObjectId");
            CreateIndex("dbo.AccountInvolveTemps2", "ChequeStateObjectId");
            CreateIndex("dbo.AccountInvolveTemps2", "CostCenterObjectId");
            CreateIndex("dbo.AccountInvolveTemps2", "DelegationObjectId");
            CreateIndex("dbo.AccountInvolveTemps2", "HesabDarJaryanObjectId");
            CreateIndex("dbo.AccountInvolveTemps2", "HesabMoadilObjectId");
            CreateIndex("dbo.AccountInvolveTemps2", "ProjectObjectId");
            CreateIndex("dbo.TafsiliTemps2", "BankCodeObjectId");
            CreateIndex("dbo.TafsiliTemps2", "CartableObjectId");
            CreateIndex("dbo.TafsiliTemps2", "ChequeStateObjectId");
            CreateIndex("dbo.TafsiliTemps2", "CostCenterObjectId");
            CreateIndex("dbo.TafsiliTemps2", "DelegationObjectId");
            CreateIndex("dbo.TafsiliTemps2", "HesabDarJaryanObjectId");
            CreateIndex("dbo.TafsiliTemps2", "HesabMoadilObjectId");
            CreateIndex("dbo.TafsiliTemps2", "ProjectObjectId");
            CreateIndex("dbo.KolTemps2", "BankCodeObjectId");
            CreateIndex("dbo.KolTemps2", "CartableObjectId");
            CreateIndex("dbo.KolTemps2", "ChequeStateObjectId");
            CreateIndex("dbo.KolTemps2", "CostCenterObjectId");
            CreateIndex("dbo.KolTemps2", "DelegationObjectId");
            CreateIndex("dbo.KolTemps2", "HesabDarJaryanObjectId");
            CreateIndex("dbo.KolTemps2", "HesabMoadilObjectId");
            CreateIndex("dbo.KolTemps2", "ProjectObjectId");
            CreateIndex("dbo.AccountInvolveTemps", "BankCodeObjectId");
            CreateIndex("dbo.AccountInvolveTemps", "CartableObjectId");
            CreateIndex("dbo.AccountInvolveTemps", "ChequeStateObjectId");
            CreateIndex("dbo.AccountInvolveTemps", "CostCenterObjectId");
            CreateIndex("dbo.AccountInvolveTemps", "DelegationObjectId");
            CreateIndex("dbo.AccountInvolveTemps", "HesabDarJaryanObjectId");
            CreateIndex("dbo.AccountInvolveTemps", "HesabMoadilObjectId");
            CreateIndex("dbo.AccountInvolveTemps", "ProjectObjectId");
            CreateIndex("dbo.TafsiliTemps", "BankCodeObjectId");
            CreateIndex("dbo.TafsiliTemps", "CartableObjectId");
            CreateIndex("dbo.TafsiliTemps", "ChequeStateObjectId");
            CreateIndex("dbo.TafsiliTemps", "CostCenterObjectId");
            CreateIndex("dbo.TafsiliTemps", "DelegationObjectId");
            CreateIndex("dbo.TafsiliTemps", "HesabDarJaryanObjectId");
            CreateIndex("dbo.TafsiliTemps", "HesabMoadilObjectId");
            CreateIndex("dbo.TafsiliTemps", "ProjectObjectId");
            CreateIndex("dbo.KolTemps", "BankCodeObjectId");
            CreateIndex("dbo.KolTemps", "CartableObjectId");
            CreateIndex("dbo.KolTemps", "ChequeStateObjectId");
            CreateIndex("dbo.KolTemps", "CostCenterObjectId");
            CreateIndex("dbo.KolTemps", "DelegationObjectId");
            CreateIndex("dbo.KolTemps", "HesabDarJaryanObjectId");
            CreateIndex("dbo.KolTemps", "HesabMoadilObjectId");
            CreateIndex("dbo.KolTemps", "ProjectObjectId");
            CreateIndex("dbo.AccountInvolves", "BankCodeObjectId");
            CreateIndex("dbo.AccountInvolves", "CartableObjectId");
            CreateIndex("dbo.AccountInvolves", "ChequeStateObjectId");
            CreateIndex("dbo.AccountInvolves", "CostCenterObjectId");
            CreateIndex("dbo.AccountInvolves", "DelegationObjectId");
            CreateIndex("dbo.AccountInvolves", "HesabDarJaryanObjectId");
            CreateIndex("dbo.AccountInvolves", "HesabMoadilObjectId");
            CreateIndex("dbo.AccountInvolves", "ProjectObjectId");
            CreateIndex("dbo.Tafsilis", "BankCodeObjectId");
            CreateIndex("dbo.Tafsilis", "CartableObjectId");
            CreateIndex("dbo.Tafsilis", "ChequeStateObjectId");
            CreateIndex("dbo.Tafsilis", "CostCenterObjectId");
            CreateIndex("dbo.Tafsilis", "DelegationObjectId");
            CreateIndex("dbo.Tafsilis", "HesabDarJaryanObjectId");
            CreateIndex("dbo.Tafsilis", "HesabMoadilObjectId");
            CreateIndex("dbo.Tafsilis", "ProjectObjectId");
            CreateIndex("dbo.Kols", "BankCodeObjectId");
            CreateIndex("dbo.Kols", "CartableObjectId");
            CreateIndex("dbo.Kols", "ChequeStateObjectId");
            CreateIndex("dbo.Kols", "CostCenterObjectId");
            CreateIndex("dbo.Kols", "DelegationObjectId");
            CreateIndex("dbo.Kols", "HesabDarJaryanObjectId");
            CreateIndex("dbo.Kols", "HesabMoadilObjectId");
            CreateIndex("dbo.Kols", "ProjectObjectId");
            AddForeignKey("dbo.AccountInvolveTemps2", "BankCodeObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps2", "CartableObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps2", "ChequeStateObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps2", "CostCenterObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps2", "DelegationObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps2", "HesabDarJaryanObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps2", "HesabMoadilObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps2", "ProjectObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps2", "BankCodeObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps2", "CartableObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps2", "ChequeStateObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps2", "CostCenterObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps2", "DelegationObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps2", "HesabDarJaryanObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps2", "HesabMoadilObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps2", "ProjectObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps2", "BankCodeObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps2", "CartableObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps2", "ChequeStateObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps2", "CostCenterObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps2", "DelegationObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps2", "HesabDarJaryanObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps2", "HesabMoadilObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps2", "ProjectObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps", "BankCodeObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps", "CartableObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps", "ChequeStateObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps", "CostCenterObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps", "DelegationObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps", "HesabDarJaryanObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps", "HesabMoadilObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolveTemps", "ProjectObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps", "BankCodeObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps", "CartableObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps", "ChequeStateObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps", "CostCenterObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps", "DelegationObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps", "HesabDarJaryanObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps", "HesabMoadilObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.TafsiliTemps", "ProjectObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps", "BankCodeObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps", "CartableObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps", "ChequeStateObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps", "CostCenterObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps", "DelegationObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps", "HesabDarJaryanObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps", "HesabMoadilObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.KolTemps", "ProjectObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolves", "BankCodeObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolves", "CartableObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolves", "ChequeStateObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolves", "CostCenterObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolves", "DelegationObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolves", "HesabDarJaryanObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolves", "HesabMoadilObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.AccountInvolves", "ProjectObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Tafsilis", "BankCodeObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Tafsilis", "CartableObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Tafsilis", "ChequeStateObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Tafsilis", "CostCenterObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Tafsilis", "DelegationObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Tafsilis", "HesabDarJaryanObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Tafsilis", "HesabMoadilObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Tafsilis", "ProjectObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Kols", "BankCodeObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Kols", "CartableObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Kols", "ChequeStateObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Kols", "CostCenterObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Kols", "DelegationObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Kols", "HesabDarJaryanObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Kols", "HesabMoadilObjectId", "dbo.CodingObjects", "Id");
            AddForeignKey("dbo.Kols", "ProjectObjectId", "dbo.CodingObjects", "Id");
        }
    }
}
