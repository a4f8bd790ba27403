/*
 * Gathers constants shared by the program: Persian text fragments for payment lines, the cash-box
 * account code prefix, the list of POS providers with resource-based titles, and raw T-SQL scripts
 * for SQL Server. Two scripts switch every table's triggers off and on. The disable script
 * restores nothing, so the enable script has to follow it. The third script tears down the Service
 * Broker objects tied to matching triggers. It drops them in dependency order: services before the
 * queues they use, and the contract before its message types. That order is needed because SQL
 * Server refuses to drop an object that another object still references.
 */
using CommonLib.Enums;
using CommonLib.Models.Pos;

namespace CommonLib {
    public static class Constants {
        public const string MyCompanyName = "NORNEVEL";
        /// <summary>
        /// Code prefix of the cash-box accounts, and the texts of the payment voucher lines.
        /// </summary>
        public const string SANDOGH_CODE_PREFIX = "111";
        /// <summary>
        /// Most of these fragments end with a space, so a name or number concatenated after them
        /// needs no separator of its own. Editing the text should keep that trailing space. The few
        /// without one are used as complete phrases.
        /// </summary>
        public const string OUDAT_ESTERDAD_MESSAGE = "استرداد ";
        public const string ESTERDAD_MESSAGE = "استرداد به ";
        public const string SEND_WAY_STRING = "پرداخت نقدی";
        public const string SEND_WAY_STRING_TO = "پرداخت نقدی به ";
        public const string SEND_WAY_STRING_Pos = "پرداخت با کارتخوان";
        public const string RELATION_TO = "بابت پرداخت به ";
        public const string RELATION_TO_BANK = "پرداخت با کارتخوان به ";
        public const string COST_METHOD_MOF_PAY = "کارمزد بانک ";
        public const string COST_METHOD_DISCOUNT_MESSAGE = "تخفیف در پرداخت";
        public const string COST_METHOD_DELIVERY_MESSAGE = "استرداد تخفیف";
        public const string MANI_PALT_YAFTE_TAKHFIF_MESSAGE = "تخفیف دریافتی از ";
        public const string MANI_PALT_YAFTE_ESTERDAD = "استرداد تخفیف به ";
        public const string CHECK_MESSAGE_PREFIX = "چک ";
        public const string CHECK_WITH_REGISTERED_NUMBER_PARDAKHT = "های پرداختی ";
        public const string CHECK_WITH_REGISTERED_NUMBER_DARYAFTI = "های دریافتی ";
        public const string CHECK_WITH_REGISTERED_NUMBER_ESTERDAD = "های استرداد شده ";
        public const string CHECK_RELATION_TO = "به ";
        /// <summary>
        /// Static, not readonly, and an array, so any code can reassign the field or edit its
        /// elements, and every reader sees the change. Titles are read from the resources once,
        /// when the static fields are initialised, so they follow the culture in effect at that
        /// moment.
        /// </summary>
        public static PosProviderM[] PosProviders = new[] {
            new PosProviderM() {Provider = PosProviderEnum.PardakhtElectornicSamanKish, Title = Properties.Resources.POS_Title_SamanKish},
            new PosProviderM() {Provider = PosProviderEnum.BehPardakhtMellat, Title = Properties.Resources.POS_Title_Mellat},
        };
        /// <summary>
        /// sp_MSforeachtable runs the quoted command once per user table, replacing ? with each
        /// table name. The change is stored in the schema, not held per session, so triggers stay
        /// disabled until EnableAllTriggers runs.
        /// </summary>
        public const string DisableAllTriggers = "exec sp_MSforeachtable 'ALTER TABLE ? DISABLE TRIGGER all'";
        /// <summary>
        /// Counterpart of DisableAllTriggers. It re-enables every trigger on every table, including
        /// any that were already disabled before the disable script ran.
        /// </summary>
        public const string EnableAllTriggers = "exec sp_MSforeachtable 'ALTER TABLE ? ENABLE TRIGGER all'";
        /// <summary>
        /// The {0} in the trigger filter must be filled in before execution; triggers ending in
        /// _TalretixTgr are skipped. Matching triggers go into #my_triggers and are handled one at
        /// a time. 'NoValue' ends the loop because SELECT TOP 1 assigns nothing from an empty
        /// table. Procedures whose name contains the trigger name minus tr_ and _Sender give the
        /// base name: Orders_QueueActivationSender gives Orders and Orders_Sender, as LIKE
        /// '%_Sender' matches any name ending in Sender. For each base, the script ends
        /// conversations, drops its Broker objects and activation procedure, then drops the trigger
        /// and its row.
        /// </summary>
        public const string DropBrokersObjectsByPartName = @"		SET NOCOUNT ON;

		--DBCC SHRINKDATABASE(0);
        --go
        DECLARE @h AS UNIQUEIDENTIFIER,@mt NVARCHAR(200),@obj_name nvarchar(400),@obj_name_without_sender nvarchar(400),@int int,@sql nvarchar(4000),@trigger_name nvarchar(max);
		IF OBJECT_ID('tempdb..#my_triggers') IS NOT NULL DROP TABLE #my_triggers
				SELECT 
     sysobjects.name AS trigger_name 
    ,USER_NAME(sysobjects.uid) AS trigger_owner 
    ,s.name AS table_schema 
    ,OBJECT_NAME(parent_obj) AS table_name 
    ,OBJECTPROPERTY( id, 'ExecIsUpdateTrigger') AS isupdate 
    ,OBJECTPROPERTY( id, 'ExecIsDeleteTrigger') AS isdelete 
    ,OBJECTPROPERTY( id, 'ExecIsInsertTrigger') AS isinsert 
    ,OBJECTPROPERTY( id, 'ExecIsAfterTrigger') AS isafter 
    ,OBJECTPROPERTY( id, 'ExecIsInsteadOfTrigger') AS isinsteadof 
    ,OBJECTPROPERTY(id, 'ExecIsTriggerDisabled') AS [disabled] 

	into #my_triggers
FROM sysobjects 
/*
INNER JOIN sysusers 
    ON sysobjects.uid = sysusers.uid 
*/  
INNER JOIN sys.tables t 
    ON sysobjects.parent_obj = t.object_id 

INNER JOIN sys.schemas s 
    ON t.schema_id = s.schema_id 
WHERE sysobjects.type = 'TR' and sysobjects.name not like '%_TalretixTgr' and  sysobjects.name like '%{0}%'

		set @trigger_name='NoValue';
        select top 1 @trigger_name=trigger_name from #my_triggers

		while(@trigger_name!='NoValue')
		begin

        select top 1 @obj_name_without_sender=SUBSTRING(name,1, charindex('_QueueActivation', name,1)-1),@obj_name=SUBSTRING(name,1, charindex('_QueueActivation', name,1)-1)+(case when name like '%_Sender' then '_Sender' else '' end) from sys.procedures where is_ms_shipped = 0 and name like '%'+ REPLACE(REPLACE(@trigger_name,'tr_',''),'_Sender','')+'%';
	
	    while(@@ROWCOUNT>0)
	    begin

            IF EXISTS(SELECT* FROM sys.services WITH (NOLOCK) WHERE name = @obj_name)

            begin
                set @sql='RECEIVE TOP(1) @h = [conversation_handle],@mt = message_type_name FROM dbo.['+@obj_name+'];'
			    EXEC sp_executesql @sql,N'@h UNIQUEIDENTIFIER output,@mt NVARCHAR(200) output',@h output, @mt output

                 IF @mt = N'http:schemas.microsoft.com/SQL/ServiceBroker/EndDialog'
			    BEGIN
                    END CONVERSATION @h;
            END
        end
		
		--IF EXISTS(SELECT* FROM sys.service_queues WITH(NOLOCK) WHERE name = @obj_name)
		--BEGIN

                DECLARE @schema_id INT;
        DECLARE @conversation_handle UNIQUEIDENTIFIER;

				SELECT @schema_id = schema_id FROM sys.schemas WITH (NOLOCK) WHERE name = N'dbo';


        IF EXISTS(SELECT* FROM sys.objects WITH (NOLOCK) WHERE schema_id = @schema_id AND name = N'tr_'+@obj_name) exec(N'DROP TRIGGER [dbo].[tr_'+@obj_name+'];');

        IF EXISTS(SELECT* FROM sys.service_queues WITH(NOLOCK) WHERE schema_id = @schema_id AND name = @obj_name) EXEC(N'ALTER QUEUE [dbo].['+@obj_name+'] WITH ACTIVATION (STATUS = OFF)');


        SELECT conversation_handle INTO #Conversations FROM sys.conversation_endpoints WITH (NOLOCK) WHERE far_service like @obj_name_without_sender+'%' ORDER BY is_initiator ASC;
				DECLARE conversation_cursor CURSOR FAST_FORWARD FOR SELECT conversation_handle FROM #Conversations;
				OPEN conversation_cursor;
				FETCH NEXT FROM conversation_cursor INTO @conversation_handle;
        WHILE @@FETCH_STATUS = 0 
				BEGIN
                    END CONVERSATION @conversation_handle WITH CLEANUP;
        FETCH NEXT FROM conversation_cursor INTO @conversation_handle;
        END
        CLOSE conversation_cursor;
				DEALLOCATE conversation_cursor;
        DROP TABLE #Conversations;



        IF EXISTS(SELECT* FROM sys.services WITH (NOLOCK) WHERE name = @obj_name_without_sender) exec(N'DROP SERVICE ['+@obj_name_without_sender+'];');
        IF EXISTS(SELECT* FROM sys.services WITH (NOLOCK) WHERE name = @obj_name_without_sender + '_Receiver') exec(N'DROP SERVICE ['+@obj_name_without_sender+'_Receiver];');
        IF EXISTS(SELECT* FROM sys.services WITH (NOLOCK) WHERE name = @obj_name_without_sender + '_Sender') exec(N'DROP SERVICE ['+@obj_name_without_sender+'_Sender];');


        IF EXISTS(SELECT* FROM sys.service_queues WITH (NOLOCK) WHERE schema_id = @schema_id AND name = @obj_name_without_sender) exec(N'DROP QUEUE dbo.['+@obj_name_without_sender+'];');
        IF EXISTS(SELECT* FROM sys.service_queues WITH (NOLOCK) WHERE schema_id = @schema_id AND name = @obj_name_without_sender + '_Receiver') exec(N'DROP QUEUE dbo.['+@obj_name_without_sender+'_Receiver];');
        IF EXISTS(SELECT* FROM sys.service_queues WITH (NOLOCK) WHERE schema_id = @schema_id AND name = @obj_name_without_sender + '_Sender') exec(N'DROP QUEUE dbo.['+@obj_name_without_sender+'_Sender];');

        IF EXISTS(SELECT* FROM sys.service_contracts WITH (NOLOCK) WHERE name = @obj_name_without_sender) exec(N'DROP CONTRACT ['+@obj_name_without_sender+'];');

        declare @tmp_name nvarchar(1000)

                SELECT @tmp_name = name FROM sys.service_message_types WITH (NOLOCK) WHERE name like @obj_name_without_sender+'%'
				while(@@ROWCOUNT>0)

                begin
                    exec(N'DROP MESSAGE TYPE['+@tmp_name+'];');
                    SELECT @tmp_name = name FROM sys.service_message_types WITH (NOLOCK) WHERE name like @obj_name_without_sender+'%'

                end

				if(@obj_name= @obj_name_without_sender)

                begin
					--select N'DROP PROCEDURE [dbo].['+@obj_name+'_QueueActivation];'
					IF EXISTS(SELECT* FROM sys.objects WITH (NOLOCK) WHERE schema_id = @schema_id AND name = @obj_name + '_QueueActivation') exec(N'DROP PROCEDURE [dbo].['+@obj_name+'_QueueActivation];');
        end
				else
				begin
					--select N'DROP PROCEDURE [dbo].['+@obj_name_without_sender+'_QueueActivationSender];'
					IF EXISTS(SELECT* FROM sys.objects WITH (NOLOCK) WHERE schema_id = @schema_id AND name = @obj_name_without_sender + '_QueueActivationSender') exec(N'DROP PROCEDURE [dbo].['+@obj_name_without_sender+'_QueueActivationSender];');
        end
				
			--END

             select top 1 @obj_name_without_sender=SUBSTRING(name,1, charindex('_QueueActivation', name,1)-1),@obj_name=SUBSTRING(name,1, charindex('_QueueActivation', name,1)-1)+(case when name like '%_Sender' then '_Sender' else '' end) from sys.procedures where is_ms_shipped = 0 and name like '%'+REPLACE(REPLACE(@trigger_name,'tr_',''),'_Sender','')+'%';

        end
        --DBCC SHRINKDATABASE(0);
        --go
        IF EXISTS (SELECT * FROM sys.objects WHERE [name] =@trigger_name AND [type] = 'TR')
		BEGIN
			  exec(N'DROP TRIGGER [dbo].['+@trigger_name+'];');
		END;
		delete from #my_triggers where trigger_name=@trigger_name
		set @trigger_name='NoValue';
        select top 1 @trigger_name=trigger_name from #my_triggers
		end

		IF OBJECT_ID('tempdb..#my_triggers') IS NOT NULL DROP TABLE #my_triggers";
    }
}
