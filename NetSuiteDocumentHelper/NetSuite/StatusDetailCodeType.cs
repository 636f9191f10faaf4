namespace NetSuiteDocumentHelper.NetSuite {

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.faults_2008_2.platform.webservices.netsuite.com")]
    public enum StatusDetailCodeType {
        
        /// <remarks/>
        ABORT_SEARCH_EXCEEDED_MAX_TIME,
        
        /// <remarks/>
        ABORT_UPLOAD_VIRUS_DETECTED,
        
        /// <remarks/>
        ACCTNG_PRD_REQD,
        
        /// <remarks/>
        ACCT_DISABLED,
        
        /// <remarks/>
        ACCT_NAME_REQD,
        
        /// <remarks/>
        ACCT_NEEDS_CAMPAIGN_PROVISION,
        
        /// <remarks/>
        ACCT_NUMS_REQD_OR_DONT_MATCH,
        
        /// <remarks/>
        ACCT_NUM_REQD,

        /// <remarks/>
        ACCT_PRDS_BEING_ADDED,

        /// <remarks/>
        ACCT_REQD,

        /// <remarks/>
        ACCT_TEMP_DISABLED,

        /// <remarks/>
        ACCT_TEMP_UNAVAILABLE,

        /// <remarks/>
        ACH_SETUP_REQD,

        /// <remarks/>
        ACTIVE_ROLE_REQD,

        /// <remarks/>
        ACTIVE_TRANS_EXIST,

        /// <remarks/>
        ADDRESS_LINE_1_REQD,

        /// <remarks/>
        ADMIN_ACCESS_REQ,

        /// <remarks/>
        ADMIN_ACCESS_REQD,

        /// <remarks/>
        ADMIN_ONLY_ACCESS,

        /// <remarks/>
        ADMISSIBILITY_PACKG_TYP_REQD,

        /// <remarks/>
        ALL_DATA_DELETE_REQD,

        /// <remarks/>
        ALL_MTRX_SUBITMES_OPTNS_REQD,

        /// <remarks/>
        ALREADY_IN_INVT,

        /// <remarks/>
        AMORTZN_INVALID_DATE_RANGE,

        /// <remarks/>
        AMORTZN_TMPLT_DATA_MISSING,

        /// <remarks/>
        AMT_DISALLWD,

        /// <remarks/>
        AMT_EXCEEDS_APPROVAL_LIMIT,

        /// <remarks/>
        APPROVAL_PERMS_REQD,

        /// <remarks/>
        AREA_CODE_REQD,

        /// <remarks/>
        ASSIGNEE_REQD,

        /// <remarks/>
        ATTACHMNT_CONTAINS_VIRUS,

        /// <remarks/>
        ATTACH_SIZE_EXCEEDED,

        /// <remarks/>
        AT_LEAST_ONE_PACKAGE_REQD,

        /// <remarks/>
        AT_LEAST_ONE_SUB_REQD,

        /// <remarks/>
        AUTO_NUM_UPDATE_DISALLWD,

        /// <remarks/>
        BALANCE_EXCEEDS_CREDIT_LIMIT,

        /// <remarks/>
        BANK_ACCT_REQD,

        /// <remarks/>
        BASE_CRNCY_REQD,

        /// <remarks/>
        BILLABLES_DISALLWD,

        /// <remarks/>
        BILLING_ISSUES,

        /// <remarks/>
        BILLING_SCHDUL_INVALID_RECURR,

        /// <remarks/>
        BILLPAY_APPROVAL_UNAVAILBL,

        /// <remarks/>
        BILLPAY_REGSTRTN_REQD,

        /// <remarks/>
        BILLPAY_SRVC_UNAVAILBL,

        /// <remarks/>
        BILL_PAY_STATUS_UNAVAILABLE,

        /// <remarks/>
        BILL_PMTS_MADE_FROM_ACCT_ONLY,

        /// <remarks/>
        BIN_DSNT_CONTAIN_ENOUGH_ITEM,

        /// <remarks/>
        BIN_ITEM_UNAVAILBL,

        /// <remarks/>
        BIN_SETUP_REQD,

        /// <remarks/>
        BIN_UNDEFND,

        /// <remarks/>
        CALENDAR_PREFS_REQD,

        /// <remarks/>
        CAMPAGIN_ALREADY_EXECUTED,

        /// <remarks/>
        CAMPAIGN_IN_USE,

        /// <remarks/>
        CAMPAIGN_SET_UP_REQD,

        /// <remarks/>
        CANT_CALC_FEDEX_RATES,

        /// <remarks/>
        CANT_CANCEL_APPRVD_RETRN_AUTH,

        /// <remarks/>
        CANT_CANCEL_BILL_PMT,

        /// <remarks/>
        CANT_CHANGE_CONTACT_RESTRICTN,

        /// <remarks/>
        CANT_CHANGE_CRMRECORDTYPELINKS,

        /// <remarks/>
        CANT_CHANGE_EVENT_PRIMARY_TYP,

        /// <remarks/>
        CANT_CHANGE_LEAD_SOURCE_CAT,

        /// <remarks/>
        CANT_CHANGE_PSWD,

        /// <remarks/>
        CANT_CHANGE_REV_REC_TMPLT,

        /// <remarks/>
        CANT_CHANGE_SUB,

        /// <remarks/>
        CANT_CHANGE_TASK_LINK,

        /// <remarks/>
        CANT_CHANGE_UNITS_TYP,

        /// <remarks/>
        CANT_CHANGE_VSOE_ALLOCTN,

        /// <remarks/>
        CANT_COMPLETE_FULFILL,

        /// <remarks/>
        CANT_CONNECT_TO_STORE,

        /// <remarks/>
        CANT_CREATE_FILES,

        /// <remarks/>
        CANT_CREATE_NON_UNIQUE_RCRD,

        /// <remarks/>
        CANT_CREATE_SHIP_LABEL,

        /// <remarks/>
        CANT_CREATE_USER,

        /// <remarks/>
        CANT_CREAT_SHIP_LABEL,

        /// <remarks/>
        CANT_DELETE_ACCT,

        /// <remarks/>
        CANT_DELETE_ACCT_PRD,

        /// <remarks/>
        CANT_DELETE_ALLOCTN,

        /// <remarks/>
        CANT_DELETE_BIN,

        /// <remarks/>
        CANT_DELETE_CATEGORY,

        /// <remarks/>
        CANT_DELETE_CC_PROCESSOR,

        /// <remarks/>
        CANT_DELETE_CELL,

        /// <remarks/>
        CANT_DELETE_CHILD_RCRDS_EXIST,

        /// <remarks/>
        CANT_DELETE_CHILD_RCRD_FOUND,

        /// <remarks/>
        CANT_DELETE_CLASS,

        /// <remarks/>
        CANT_DELETE_COLOR_THEME,

        /// <remarks/>
        CANT_DELETE_COMMSSN_SCHDUL,

        /// <remarks/>
        CANT_DELETE_COMPANY,

        /// <remarks/>
        CANT_DELETE_COMPANY_TYP,

        /// <remarks/>
        CANT_DELETE_CONTACT_HAS_CHILD,

        /// <remarks/>
        CANT_DELETE_CSTM_FIELD,

        /// <remarks/>
        CANT_DELETE_CSTM_FORM,

        /// <remarks/>
        CANT_DELETE_CSTM_ITEM_FIELD,

        /// <remarks/>
        CANT_DELETE_CSTM_LAYOUT,

        /// <remarks/>
        CANT_DELETE_CSTM_LIST,

        /// <remarks/>
        CANT_DELETE_CSTM_RCRD,

        /// <remarks/>
        CANT_DELETE_CSTM_RCRD_ENTRY,

        /// <remarks/>
        CANT_DELETE_CUST,

        /// <remarks/>
        CANT_DELETE_CUSTOMER,

        /// <remarks/>
        CANT_DELETE_DEFAULT_FLDR,

        /// <remarks/>
        CANT_DELETE_DEFAULT_PRIORITY,

        /// <remarks/>
        CANT_DELETE_DEFAULT_SALES_REP,

        /// <remarks/>
        CANT_DELETE_DEFAULT_STATUS,

        /// <remarks/>
        CANT_DELETE_DEFAULT_VALUE,

        /// <remarks/>
        CANT_DELETE_EMPL,

        /// <remarks/>
        CANT_DELETE_ENTITY,

        /// <remarks/>
        CANT_DELETE_FIN_STATMNT_LAYOUT,

        /// <remarks/>
        CANT_DELETE_FLDR,

        /// <remarks/>
        CANT_DELETE_HAS_CHILD_ITEM,

        /// <remarks/>
        CANT_DELETE_INFO_ITEM,

        /// <remarks/>
        CANT_DELETE_ITEM,

        /// <remarks/>
        CANT_DELETE_ITEM_LAYOUT,

        /// <remarks/>
        CANT_DELETE_ITEM_TMPLT,

        /// <remarks/>
        CANT_DELETE_JOB_RESOURCE_ROLE,

        /// <remarks/>
        CANT_DELETE_LEGACY_CATEGORY,

        /// <remarks/>
        CANT_DELETE_LINE,

        /// <remarks/>
        CANT_DELETE_MEDIA_ITEM,

        /// <remarks/>
        CANT_DELETE_MEMRZD_TRANS,

        /// <remarks/>
        CANT_DELETE_OR_CHANGE_ACCT,

        /// <remarks/>
        CANT_DELETE_PLAN_ASSGNMNT,

        /// <remarks/>
        CANT_DELETE_PRESNTN_CAT,

        /// <remarks/>
        CANT_DELETE_RCRD,

        /// <remarks/>
        CANT_DELETE_RCRDS,

        /// <remarks/>
        CANT_DELETE_SITE_THEME,

        /// <remarks/>
        CANT_DELETE_SOLUTN,

        /// <remarks/>
        CANT_DELETE_STATUS_TYPE,

        /// <remarks/>
        CANT_DELETE_SUBTAB,

        /// <remarks/>
        CANT_DELETE_SYSTEM_NOTE,

        /// <remarks/>
        CANT_DELETE_TAX_VENDOR,

        /// <remarks/>
        CANT_DELETE_TMPLT_RCRD,

        /// <remarks/>
        CANT_DELETE_TRANS,

        /// <remarks/>
        CANT_DELETE_TRAN_LINE,

        /// <remarks/>
        CANT_DELETE_TRAN_LINES,

        /// <remarks/>
        CANT_DELETE_UPDATE_ACCT,

        /// <remarks/>
        CANT_DELETE_VENDOR,

        /// <remarks/>
        CANT_DEL_DEFAULT_SHIP_METHOD,

        /// <remarks/>
        CANT_DOWNLOAD_EXPIRED_FILE,

        /// <remarks/>
        CANT_EDIT_DPLYMNT_IN_PROGRESS,

        /// <remarks/>
        CANT_EDIT_OLD_CASE,

        /// <remarks/>
        CANT_EDIT_TAGATA,

        /// <remarks/>
        CANT_ESTABLISH_LINK,

        /// <remarks/>
        CANT_FIND_BUG,

        /// <remarks/>
        CANT_FIND_MAIL_MERGE_ID,

        /// <remarks/>
        CANT_FIND_RCRD,

        /// <remarks/>
        CANT_FIND_SOURCE_AMORTZN_ACCT,

        /// <remarks/>
        CANT_FIND_UPS_REG_FOR_LOC,

        /// <remarks/>
        CANT_INACTIVATE_COMMSSN_PLAN,

        /// <remarks/>
        CANT_LOAD_SAVED_SEARCH_PARAM,

        /// <remarks/>
        CANT_MAKE_CONTACT_PRIVATE,

        /// <remarks/>
        CANT_MODIFY_APPRVD_TIME,

        /// <remarks/>
        CANT_MODIFY_SUB,

        /// <remarks/>
        CANT_MODIFY_TAGATA,

        /// <remarks/>
        CANT_MODIFY_TEGATA,

        /// <remarks/>
        CANT_PAY_TAGATA,

        /// <remarks/>
        CANT_RECEIVE_TAGATA,

        /// <remarks/>
        CANT_REJECT_ORDER,

        /// <remarks/>
        CANT_REMOVE_ACH_PAY_METHOD,

        /// <remarks/>
        CANT_REMOVE_NEXUS,

        /// <remarks/>
        CANT_REMOVE_SCHDUL,

        /// <remarks/>
        CANT_REMOVE_SUB,

        /// <remarks/>
        CANT_REMOV_ALL_FULFILMNT_LINKS,

        /// <remarks/>
        CANT_REMOV_ITEM_SUB,

        /// <remarks/>
        CANT_RESUBMIT_FAILED_DPLYMNT,

        /// <remarks/>
        CANT_RETURN_USED_GIFT_CERT,

        /// <remarks/>
        CANT_REV_REC_BODY_AND_LINE,

        /// <remarks/>
        CANT_SCHDUL_RECUR_EVENT,

        /// <remarks/>
        CANT_SEND_EMAIL,

        /// <remarks/>
        CANT_SET_CLOSE_DATE,

        /// <remarks/>
        CANT_SET_STATUS,

        /// <remarks/>
        CANT_SWITCH_ROLES_FROM_LOGIN,

        /// <remarks/>
        CANT_UPDATE_AMT,

        /// <remarks/>
        CANT_UPDATE_DYNAMIC_GROUP,

        /// <remarks/>
        CANT_UPDATE_FLDR,

        /// <remarks/>
        CANT_UPDATE_PRODUCT_FEED,

        /// <remarks/>
        CANT_UPDATE_RECRD_HAS_CHANGED,

        /// <remarks/>
        CANT_UPDATE_RECUR_EVENT,

        /// <remarks/>
        CANT_UPDATE_STATUS_TYPE,

        /// <remarks/>
        CANT_VOID_TRANS,

        /// <remarks/>
        CASE_ALREADY_ASSIGNED,

        /// <remarks/>
        CASE_DSNT_EXIST,

        /// <remarks/>
        CASE_NOT_GROUP_MEMBER,

        /// <remarks/>
        CASH_SALE_EDIT_DISALLWD,

        /// <remarks/>
        CC_ACCT_REQD,

        /// <remarks/>
        CC_ALREADY_SAVED,

        /// <remarks/>
        CC_EMAIL_ADDRESS_REQD,

        /// <remarks/>
        CC_NUM_REQD,

        /// <remarks/>
        CC_PROCESSOR_ERROR,

        /// <remarks/>
        CC_PROCESSOR_NOT_FOUND,

        /// <remarks/>
        CERT_UNAVAILABLE,

        /// <remarks/>
        CHANGE_PMT_DATE_AND_REAPPROVE,

        /// <remarks/>
        CHAR_ERROR,

        /// <remarks/>
        CITY_REQD,

        /// <remarks/>
        CLASS_ALREADY_EXISTS,

        /// <remarks/>
        CLASS_NOT_FOUND,

        /// <remarks/>
        CLASS_OR_DEPT_OR_CUST_REQD,

        /// <remarks/>
        CLOSED_TRAN_PRD,

        /// <remarks/>
        COGS_ERROR,

        /// <remarks/>
        COMMSSN_ALREADY_CALCLTD,

        /// <remarks/>
        COMMSSN_FEATURE_DISABLED,

        /// <remarks/>
        COMMSSN_PAYROLL_ITEM_REQD,

        /// <remarks/>
        COMPANION_PROP_REQD,

        /// <remarks/>
        COMPANY_DISABLED,

        /// <remarks/>
        COMP_DELETED_OR_MERGED,

        /// <remarks/>
        CONCUR_BILLPAY_JOB_DISALLWD,

        /// <remarks/>
        CONCUR_BULK_JOB_DISALLWD,

        /// <remarks/>
        CONCUR_MASS_UPDATE_DISALLWD,

        /// <remarks/>
        CONCUR_SEARCH_DISALLWD,

        /// <remarks/>
        CONSLD_PRNT_AND_CHILD_DISALLWD,

        /// <remarks/>
        CONTACT_ALREADY_EXISTS,

        /// <remarks/>
        CONTACT_NOT_GROUP_MEMBR,

        /// <remarks/>
        COOKIES_DISABLED,

        /// <remarks/>
        COUNTRY_STATE_MISMATCH,

        /// <remarks/>
        CREATEDFROM_REQD,

        /// <remarks/>
        CRNCY_MISMATCH_BASE_CRNCY,

        /// <remarks/>
        CRNCY_NOT_UPDATED,

        /// <remarks/>
        CRNCY_RCRD_DELETED,

        /// <remarks/>
        CRNCY_REQD,

        /// <remarks/>
        CSTM_FIELD_KEY_REQD,

        /// <remarks/>
        CSTM_FIELD_VALUE_REQD,

        /// <remarks/>
        CUST_ARLEADY_HAS_ACCT,

        /// <remarks/>
        CUST_CNTR_USER_ACCESS_ONLY,

        /// <remarks/>
        CUST_LEAD_NOT_GROUP_MEMBR,

        /// <remarks/>
        CYBERSOURCE_ERROR,

        /// <remarks/>
        CYCLE_IN_PROJECT_PLAN,

        /// <remarks/>
        DASHBOARD_LOCKED,

        /// <remarks/>
        DATA_MUST_BE_UNIQUE,

        /// <remarks/>
        DATA_REQD,

        /// <remarks/>
        DATE_EXPECTED,

        /// <remarks/>
        DATE_PARAM_REQD,

        /// <remarks/>
        DEFAULT_CUR_REQD,

        /// <remarks/>
        DEFAULT_EXPENSE_ACCT_REQD,

        /// <remarks/>
        DEFAULT_ISSUE_OWNER_REQD,

        /// <remarks/>
        DEFAULT_LIAB_ACCT_REQD,

        /// <remarks/>
        DEFAULT_ROLE_REQD,

        /// <remarks/>
        DEFAULT_TYPE_DELETE_DISALLWD,

        /// <remarks/>
        DEFERRAL_ACCT_REQD,

        /// <remarks/>
        DEFERRED_REV_REC_ACCT_REQD,

        /// <remarks/>
        DEPT_IN_USE,

        /// <remarks/>
        DFRNT_SWAP_PRICE_LEVELS_REQD,

        /// <remarks/>
        DISALLWD_IP_ADDRESS,

        /// <remarks/>
        DISCOUNT_ACCT_SETUP_REQD,

        /// <remarks/>
        DISCOUNT_DISALLWD,

        /// <remarks/>
        DISCOUNT_EXCEED_TOTAL,

        /// <remarks/>
        DISTRIB_REQD_ONE_DAY_BFORE,

        /// <remarks/>
        DROP_SHIP_OR_SPECIAL_ORD_ALLWD,

        /// <remarks/>
        DUE_DATE_BFORE_START_DATE,

        /// <remarks/>
        DUE_DATE_REQD,

        /// <remarks/>
        DUPLICATE_INVENTORY_NUM,

        /// <remarks/>
        DUPLICATE_KEYS,

        /// <remarks/>
        DUPLICATE_NAME_FOR_PRD,

        /// <remarks/>
        DUPLICATE_NAME_FOR_ROLE,

        /// <remarks/>
        DUPLICATE_USER_NAME,

        /// <remarks/>
        DUP_ACCT_NAME,

        /// <remarks/>
        DUP_ACCT_NUM,

        /// <remarks/>
        DUP_ACCT_ON_TRANS,

        /// <remarks/>
        DUP_BIN,

        /// <remarks/>
        DUP_CATEGORY,

        /// <remarks/>
        DUP_CATEGORY_NAME,

        /// <remarks/>
        DUP_COLOR_THEME,

        /// <remarks/>
        DUP_CSTM_FIELD,

        /// <remarks/>
        DUP_CSTM_LAYOUT,

        /// <remarks/>
        DUP_CSTM_LIST,

        /// <remarks/>
        DUP_CSTM_RCRD,

        /// <remarks/>
        DUP_CSTM_RCRD_ENTRY,

        /// <remarks/>
        DUP_CSTM_TAB,

        /// <remarks/>
        DUP_EMPL_EMAIL,

        /// <remarks/>
        DUP_EMPL_ENTITY_NAME,

        /// <remarks/>
        DUP_EMPL_TMPLT,

        /// <remarks/>
        DUP_ENTITY,

        /// <remarks/>
        DUP_ENTITY_EMAIL,

        /// <remarks/>
        DUP_ENTITY_NAME,

        /// <remarks/>
        DUP_FEDEX_ACCT_NUM,

        /// <remarks/>
        DUP_FINANCL_STATMNT_LAYOUT,

        /// <remarks/>
        DUP_INFO_ITEM,

        /// <remarks/>
        DUP_ISSUE_NAME_OR_NUM,

        /// <remarks/>
        DUP_ITEM,

        /// <remarks/>
        DUP_ITEM_LAYOUT,

        /// <remarks/>
        DUP_ITEM_NAME,

        /// <remarks/>
        DUP_ITEM_OPTION,

        /// <remarks/>
        DUP_ITEM_TMPLT,

        /// <remarks/>
        DUP_MATRIX_OPTN_ABBRV,

        /// <remarks/>
        DUP_MEMRZD_TRANS,

        /// <remarks/>
        DUP_NAME,

        /// <remarks/>
        DUP_PAYROLL_ITEM,

        /// <remarks/>
        DUP_PRESNTN_CAT,

        /// <remarks/>
        DUP_RCRD,

        /// <remarks/>
        DUP_RCRD_LINK,

        /// <remarks/>
        DUP_SALES_TAX_ITEM,

        /// <remarks/>
        DUP_SHIPPING_ITEM,

        /// <remarks/>
        DUP_SHORT_NAME,

        /// <remarks/>
        DUP_SITE_THEME,

        /// <remarks/>
        DUP_TAX_CODE,

        /// <remarks/>
        DUP_TRACKING_NUM,

        /// <remarks/>
        DUP_UPS_ACCT_NUM,

        /// <remarks/>
        DUP_VENDOR_EMAIL,

        /// <remarks/>
        DUP_VENDOR_NAME,

        /// <remarks/>
        EDITION_DSNT_SUPRT_WORLDPAY,

        /// <remarks/>
        EMAIL_ADDRS_REQD,

        /// <remarks/>
        EMAIL_ADDRS_REQD_TO_NOTIFY,

        /// <remarks/>
        EMAIL_REQD,

        /// <remarks/>
        EMAIL_REQD_ACCT_PROVISION,

        /// <remarks/>
        EMPL_IN_USE,

        /// <remarks/>
        ERROR_IN_TERRITORY_ASSGNMNT,

        /// <remarks/>
        ERROR_PRCSSNG_TRANS,

        /// <remarks/>
        ERROR_SENDING_TRAN_EMAIL,

        /// <remarks/>
        EVENT_ID_NOT_FOUND,

        /// <remarks/>
        EXCEEDED_MAX_ALLWD_LOC,

        /// <remarks/>
        EXCEEDED_MAX_CONCUR_RQST,

        /// <remarks/>
        EXCEEDED_MAX_EMAILS,

        /// <remarks/>
        EXCEEDED_MAX_FIELD_LENGTH,

        /// <remarks/>
        EXCEEDED_MAX_MATRIX_OPTNS,

        /// <remarks/>
        EXCEEDED_MAX_SHIP_PACKAGE,

        /// <remarks/>
        EXCEEDED_MAX_TIME,

        /// <remarks/>
        EXCEEDED_MAX_TRANS_LINES,

        /// <remarks/>
        EXCEEDED_PER_TRANS_MAX,

        /// <remarks/>
        EXCEEDED_RQST_SIZE_LIMIT,

        /// <remarks/>
        EXCEEDS_ALLWD_LICENSES,

        /// <remarks/>
        EXPIRED_SEARCH_CRITERIA,

        /// <remarks/>
        EXT_CAT_LINK_SETUP_REQD,

        /// <remarks/>
        FAILED_FEDEX_LABEL_VOID,

        /// <remarks/>
        FAILED_FORM_VALIDATION,

        /// <remarks/>
        FAILED_UPS_LABEL_VOID,

        /// <remarks/>
        FAX_NUM_REQD,

        /// <remarks/>
        FAX_SETUP_REQD,

        /// <remarks/>
        FEATURE_DISABLED,

        /// <remarks/>
        FEATURE_UNAVAILABLE,

        /// <remarks/>
        FEDEX_ACCT_REQD,

        /// <remarks/>
        FEDEX_CANT_INTEGRATE_FULFILL,

        /// <remarks/>
        FEDEX_DROPOFF_TYP_REQD,

        /// <remarks/>
        FEDEX_INVALID_ACCT_NUM,

        /// <remarks/>
        FEDEX_ITEM_CONTENTS_REQD,

        /// <remarks/>
        FEDEX_METER_NOT_RETRIEVED,

        /// <remarks/>
        FEDEX_METER_REQD,

        /// <remarks/>
        FEDEX_ONE_PACKG_ALLWD,

        /// <remarks/>
        FEDEX_ORIGIN_COUNTRY_US_REQD,

        /// <remarks/>
        FEDEX_RATING_SRVC_UNAVAILBL,

        /// <remarks/>
        FEDEX_REG_NOT_FOUND,

        /// <remarks/>
        FEDEX_SHIP_SRVC_REQD,

        /// <remarks/>
        FEDEX_SHIP_SRVC_UNAVAILBL,

        /// <remarks/>
        FEDEX_UNSUPRTD_ORIGIN_COUNTRY,

        /// <remarks/>
        FEDEX_USER_ERROR,

        /// <remarks/>
        FEDEX_USD_EXCHANGE_RATE_REQD,

        /// <remarks/>
        FEDEX_VOID_ERROR,

        /// <remarks/>
        FED_WITHHOLDING_REQD,

        /// <remarks/>
        FIELD_CALL_DATE_REQD,

        /// <remarks/>
        FIELD_DEFN_REQD,

        /// <remarks/>
        FIELD_NOT_SETTABLE_ON_ADD,

        /// <remarks/>
        FIELD_PARAM_REQD,

        /// <remarks/>
        FIELD_REQD,

        /// <remarks/>
        FILE_ALREADY_EXISTS,

        /// <remarks/>
        FILE_DISALLWD_IN_ROOT_FLDR,

        /// <remarks/>
        FILE_MISSING,

        /// <remarks/>
        FILE_NOT_DOWNLOADABLE,

        /// <remarks/>
        FILE_NOT_FOUND,

        /// <remarks/>
        FILE_REQD,

        /// <remarks/>
        FILE_UPLOAD_IN_PROGRESS,

        /// <remarks/>
        FILTER_BY_AMT_REQD,

        /// <remarks/>
        FINANCE_CHARGE_SETUP_REQD,

        /// <remarks/>
        FIRST_LAST_NAMES_REQD,

        /// <remarks/>
        FIRST_QTY_BUCKET_MUST_BE_ZERO,

        /// <remarks/>
        FLD_VALUE_TOO_LARGE,

        /// <remarks/>
        FOLDER_ALREADY_EXISTS,

        /// <remarks/>
        FORMULA_ERROR,

        /// <remarks/>
        FORM_RESUBMISSION_REQD,

        /// <remarks/>
        FORM_UNAVAILBL_ONLINE,

        /// <remarks/>
        FRIENDLY_NAME_REQD,

        /// <remarks/>
        FULFILL_REQD_FIELDS_MISSING,

        /// <remarks/>
        FULFILL_REQD_PARAMS_MISSING,

        /// <remarks/>
        FULL_DISTRIB_REQD,

        /// <remarks/>
        FULL_USERS_REQD_TO_INTEGRATE,

        /// <remarks/>
        FX_MALFORMED_RESPONSE,

        /// <remarks/>
        FX_RATE_REQD_FEDEX_RATE,

        /// <remarks/>
        GETALL_RCRD_TYPE_REQD,

        /// <remarks/>
        GIFT_CERT_AMT_EXCEED_AVAILBL,

        /// <remarks/>
        GIFT_CERT_AUTH_ALREADY_EXISTS,

        /// <remarks/>
        GIFT_CERT_CAN_BE_USED_ONCE,

        /// <remarks/>
        GIFT_CERT_CODE_REQD,

        /// <remarks/>
        GIFT_CERT_IN_USE,

        /// <remarks/>
        GROUP_DSNT_EXIST,

        /// <remarks/>
        GROUP_REQD,

        /// <remarks/>
        GROUP_TYPE_REQD,

        /// <remarks/>
        GRTR_QTY_PRICE_LEVEL_REQD,

        /// <remarks/>
        ILLEGAL_ID,

        /// <remarks/>
        ILLEGAL_PERIOD_STRUCTURE,

        /// <remarks/>
        INACTIVE_RCRD_FOR_ROLE,

        /// <remarks/>
        INAVLID_FILE_TYP,

        /// <remarks/>
        INAVLID_ITEM_TYP,

        /// <remarks/>
        INAVLID_PRICING_MTRX,

        /// <remarks/>
        INCOMPATIBLE_ACCT_CHANGE,

        /// <remarks/>
        INCOMPLETE_BILLING_ADDR,

        /// <remarks/>
        INCOMPLETE_FILE_UPLOAD,

        /// <remarks/>
        INCRCT_ORD_INFO,

        /// <remarks/>
        INITIALIZE_ARG_REQD,

        /// <remarks/>
        INITIALIZE_AUXREF_REQD,

        /// <remarks/>
        INSUFCNT_NUM_PRDS_FOR_REV_REC,

        /// <remarks/>
        INSUFCNT_OPEN_PRDS_FOR_REV_REC,

        /// <remarks/>
        INSUFFICIENT_CHARS_IN_SEARCH,

        /// <remarks/>
        INSUFFICIENT_FLD_PERMISSION,

        /// <remarks/>
        INSUFFICIENT_PERMISSION,

        /// <remarks/>
        INTEGER_REQD_FOR_QTY,

        /// <remarks/>
        INTL_FEDEX_ONE_PACKG_ALLWD,

        /// <remarks/>
        INTL_SHIP_EXCEED_MAX_ITEM,

        /// <remarks/>
        INVALID_ABN,

        /// <remarks/>
        INVALID_ACCT,

        /// <remarks/>
        INVALID_ACCT_NUM_CSTM_FIELD,

        /// <remarks/>
        INVALID_ACCT_PRD,

        /// <remarks/>
        INVALID_ACCT_TYP,

        /// <remarks/>
        INVALID_ACTION,

        /// <remarks/>
        INVALID_ADDRESS_OR_SHIPPER_NO,

        /// <remarks/>
        INVALID_ADJUSTMENT_ACCT,

        /// <remarks/>
        INVALID_AES_FTSR_EXEMPTN_NUM,

        /// <remarks/>
        INVALID_ALLOCTN_METHOD,

        /// <remarks/>
        INVALID_AMT,

        /// <remarks/>
        INVALID_APP_ID,

        /// <remarks/>
        INVALID_ASSIGN_STATUS_COMBO,

        /// <remarks/>
        INVALID_AUTH_CODE,

        /// <remarks/>
        INVALID_AUTOAPPLY_VALUE,

        /// <remarks/>
        INVALID_BALANCE_RANGE,

        /// <remarks/>
        INVALID_BILLING_SCHDUL,

        /// <remarks/>
        INVALID_BILLING_SCHDUL_ENTRY,

        /// <remarks/>
        INVALID_BIN_NUM,

        /// <remarks/>
        INVALID_BOM_QTY,

        /// <remarks/>
        INVALID_BOOLEAN_VALUE,

        /// <remarks/>
        INVALID_BUG_NUM,

        /// <remarks/>
        INVALID_CAMPAIGN_CHANNEL,

        /// <remarks/>
        INVALID_CAMPAIGN_GROUP_SIZE,

        /// <remarks/>
        INVALID_CAMPAIGN_STATUS,

        /// <remarks/>
        INVALID_CASE_FORM,

        /// <remarks/>
        INVALID_CATGRY_TAX_AGENCY_REQ,

        /// <remarks/>
        INVALID_CC_EMAIL_ADDRESS,

        /// <remarks/>
        INVALID_CC_NUM,

        /// <remarks/>
        INVALID_CHARS_IN_EMAIL,

        /// <remarks/>
        INVALID_CHARS_IN_NAME,

        /// <remarks/>
        INVALID_CHARS_IN_PARAM_FIELD,

        /// <remarks/>
        INVALID_CHARS_IN_URL,

        /// <remarks/>
        INVALID_COLUMN_NAME,

        /// <remarks/>
        INVALID_COSTING_METHOD,

        /// <remarks/>
        INVALID_CSTM_FIELD_DATA_TYP,

        /// <remarks/>
        INVALID_CSTM_FIELD_RCRD_TYP,

        /// <remarks/>
        INVALID_CSTM_FIELD_REF,

        /// <remarks/>
        INVALID_CSTM_FORM,

        /// <remarks/>
        INVALID_CSTM_RCRD_KEY,

        /// <remarks/>
        INVALID_CSTM_RCRD_QUERY,

        /// <remarks/>
        INVALID_CSTM_RCRD_TYPE_KEY,

        /// <remarks/>
        INVALID_CSTM_RCRD_TYP_KEY,

        /// <remarks/>
        INVALID_CUSTOMER_RCRD,

        /// <remarks/>
        INVALID_DATA,

        /// <remarks/>
        INVALID_DATE,

        /// <remarks/>
        INVALID_DATE_FORMAT,

        /// <remarks/>
        INVALID_DATE_RANGE,

        /// <remarks/>
        INVALID_DEAL_RANGE,

        /// <remarks/>
        INVALID_DELETE_REF,

        /// <remarks/>
        INVALID_DESTINATION_FLDR,

        /// <remarks/>
        INVALID_DESTNTN_COUNTRY,

        /// <remarks/>
        INVALID_DESTNTN_POST_CODE,

        /// <remarks/>
        INVALID_DESTNTN_STATE,

        /// <remarks/>
        INVALID_DETACH_RECORD_TYP,

        /// <remarks/>
        INVALID_DOMAIN_KEY,

        /// <remarks/>
        INVALID_DOMAIN_NAME,

        /// <remarks/>
        INVALID_DUP_ISSUE_REF,

        /// <remarks/>
        INVALID_EMAIL,

        /// <remarks/>
        INVALID_EMAIL_ADDR,

        /// <remarks/>
        INVALID_END_DATE,

        /// <remarks/>
        INVALID_END_TIME,

        /// <remarks/>
        INVALID_ENTITY_INTERNALID,

        /// <remarks/>
        INVALID_ENTITY_STATUS,

        /// <remarks/>
        INVALID_EVENT_TIME,

        /// <remarks/>
        INVALID_EXPRESSION,

        /// <remarks/>
        INVALID_FAX_NUM,

        /// <remarks/>
        INVALID_FAX_PHONE_FORMAT,

        /// <remarks/>
        INVALID_FIELD_FOR_RCRD_TYP,

        /// <remarks/>
        INVALID_FIELD_NAME_FOR_NULL,

        /// <remarks/>
        INVALID_FILE,

        /// <remarks/>
        INVALID_FILE_TYP,

        /// <remarks/>
        INVALID_FLDR_SIZE,

        /// <remarks/>
        INVALID_FLD_RANGE,

        /// <remarks/>
        INVALID_FLD_VALUE,

        /// <remarks/>
        INVALID_FORMAT_IN_PARAM_FIELD,

        /// <remarks/>
        INVALID_FORMULA,

        /// <remarks/>
        INVALID_FORMULA_FIELD,

        /// <remarks/>
        INVALID_FROM_DATE,

        /// <remarks/>
        INVALID_FROM_TIME,

        /// <remarks/>
        INVALID_FULFILMNT_ITEM,

        /// <remarks/>
        INVALID_FX_RATE,

        /// <remarks/>
        INVALID_GET_REF,

        /// <remarks/>
        INVALID_GIFT_CERT,

        /// <remarks/>
        INVALID_GIFT_CERT_AMT,

        /// <remarks/>
        INVALID_GIFT_CERT_CODE,

        /// <remarks/>
        INVALID_GROUP_TYP,

        /// <remarks/>
        INVALID_GROUP_TYPE,

        /// <remarks/>
        INVALID_GST_PST_AGENCIES,

        /// <remarks/>
        INVALID_ID,

        /// <remarks/>
        INVALID_INITIALIZE_ARG,

        /// <remarks/>
        INVALID_INITIALIZE_AUXREF,

        /// <remarks/>
        INVALID_INITIALIZE_REF,

        /// <remarks/>
        INVALID_INSURED_VALUE,

        /// <remarks/>
        INVALID_INVENTORY_NUM,

        /// <remarks/>
        INVALID_INV_DATE,

        /// <remarks/>
        INVALID_IP_ADDRESS_RULE,

        /// <remarks/>
        INVALID_ISSUE_PRIORITY,

        /// <remarks/>
        INVALID_ITEM_OPTION,

        /// <remarks/>
        INVALID_ITEM_OPTIONS,

        /// <remarks/>
        INVALID_ITEM_SUBTYP,

        /// <remarks/>
        INVALID_ITEM_TYP,

        /// <remarks/>
        INVALID_ITEM_WEIGHT,

        /// <remarks/>
        INVALID_JOB_ID,

        /// <remarks/>
        INVALID_KEY_OR_REF,

        /// <remarks/>
        INVALID_LINE_ID,

        /// <remarks/>
        INVALID_LINK_SUM,

        /// <remarks/>
        INVALID_LIST_ID,

        /// <remarks/>
        INVALID_LIST_KEY,

        /// <remarks/>
        INVALID_LOGIN,

        /// <remarks/>
        INVALID_LOGIN_ATTEMPT,

        /// <remarks/>
        INVALID_LOGIN_CREDENTIALS,

        /// <remarks/>
        INVALID_LOGIN_IP,

        /// <remarks/>
        INVALID_LOT_NUM_FORMAT,

        /// <remarks/>
        INVALID_MARKUP_DISCOUNT,

        /// <remarks/>
        INVALID_MEMRZD_TRANS,

        /// <remarks/>
        INVALID_NUMBER,

        /// <remarks/>
        INVALID_OBJ,

        /// <remarks/>
        INVALID_ONLINE_FORM,

        /// <remarks/>
        INVALID_OPERATION,

        /// <remarks/>
        INVALID_ORD_STATUS,

        /// <remarks/>
        INVALID_ORIGIN_COUNTRY,

        /// <remarks/>
        INVALID_ORIGIN_POSTCODE,

        /// <remarks/>
        INVALID_ORIGIN_STATE,

        /// <remarks/>
        INVALID_PAGER_NUM,

        /// <remarks/>
        INVALID_PAGE_INDEX,

        /// <remarks/>
        INVALID_PARENT,

        /// <remarks/>
        INVALID_PARTNER_ID,

        /// <remarks/>
        INVALID_PHONE_FAX_PAGER_NUM,

        /// <remarks/>
        INVALID_PHONE_NUM,

        /// <remarks/>
        INVALID_PICKUP_POSTAL_CODE,

        /// <remarks/>
        INVALID_POST,

        /// <remarks/>
        INVALID_PROBABILITY_RANGE,

        /// <remarks/>
        INVALID_PST_TAX_VALUE,

        /// <remarks/>
        INVALID_PSWD,

        /// <remarks/>
        INVALID_PSWD_HINT,

        /// <remarks/>
        INVALID_PSWD_ILLEGAL_CHAR,

        /// <remarks/>
        INVALID_PURCHASE_TAX_CODE,

        /// <remarks/>
        INVALID_QUANTITY,

        /// <remarks/>
        INVALID_RCRD_ID,

        /// <remarks/>
        INVALID_RCRD_OBJ,

        /// <remarks/>
        INVALID_RCRD_REF,

        /// <remarks/>
        INVALID_RCRD_TRANSFRM,

        /// <remarks/>
        INVALID_RCRD_TYPE,

        /// <remarks/>
        INVALID_RECIPIENT,

        /// <remarks/>
        INVALID_RECR_REF,

        /// <remarks/>
        INVALID_RECUR_DATE_RANGE,

        /// <remarks/>
        INVALID_RECUR_DESC_REQD,

        /// <remarks/>
        INVALID_RECUR_DOW,

        /// <remarks/>
        INVALID_RECUR_DOWIM,

        /// <remarks/>
        INVALID_RECUR_DOWMASK,

        /// <remarks/>
        INVALID_RECUR_FREQUENCY,

        /// <remarks/>
        INVALID_RECUR_PATTERN,

        /// <remarks/>
        INVALID_RECUR_PERIOD,

        /// <remarks/>
        INVALID_RECUR_TIME_ZONE_REQD,

        /// <remarks/>
        INVALID_REFFERER_EMAIL,

        /// <remarks/>
        INVALID_REF_CANT_INITIALIZE,

        /// <remarks/>
        INVALID_REF_KEY,

        /// <remarks/>
        INVALID_RESULT_SUMMARY_FUNC,

        /// <remarks/>
        INVALID_REV_REC_DATE_RANGE,

        /// <remarks/>
        INVALID_ROLE,

        /// <remarks/>
        INVALID_ROLE_FOR_EVENT,

        /// <remarks/>
        INVALID_RQST_CONTACTS_EXIST,

        /// <remarks/>
        INVALID_RQST_PARENT_REQD,

        /// <remarks/>
        INVALID_RQST_SBCUST_JOBS_EXIST,

        /// <remarks/>
        INVALID_SAVEDSEARCH,

        /// <remarks/>
        INVALID_SCHDUL_FORMAT,

        /// <remarks/>
        INVALID_SCRIPT_ID,

        /// <remarks/>
        INVALID_SEARCH,

        /// <remarks/>
        INVALID_SEARCH_CRITERIA,

        /// <remarks/>
        INVALID_SEARCH_FIELD_KEY,

        /// <remarks/>
        INVALID_SEARCH_FIELD_NAME,

        /// <remarks/>
        INVALID_SEARCH_FIELD_OBJ,

        /// <remarks/>
        INVALID_SEARCH_JOIN_ID,

        /// <remarks/>
        INVALID_SEARCH_MORE,

        /// <remarks/>
        INVALID_SEARCH_OPERATOR,

        /// <remarks/>
        INVALID_SEARCH_PAGE_INDEX,

        /// <remarks/>
        INVALID_SEARCH_PAGE_SIZE,

        /// <remarks/>
        INVALID_SEARCH_PREF,

        /// <remarks/>
        INVALID_SEARCH_SELECT_OBJ,

        /// <remarks/>
        INVALID_SEARCH_VALUE,

        /// <remarks/>
        INVALID_SECONDARY_EMAIL,

        /// <remarks/>
        INVALID_SECPAY_CREDENTIALS,

        /// <remarks/>
        INVALID_SERIAL_NUM,

        /// <remarks/>
        INVALID_SERIAL_OR_LOT_NUMBER,

        /// <remarks/>
        INVALID_SHIPPER_STATE,

        /// <remarks/>
        INVALID_SHIP_FROM_STATE,

        /// <remarks/>
        INVALID_SHIP_TO_SATE,

        /// <remarks/>
        INVALID_STATE,

        /// <remarks/>
        INVALID_STATUS,

        /// <remarks/>
        INVALID_SUB,

        /// <remarks/>
        INVALID_SUBSCRIPTION_STATUS,

        /// <remarks/>
        INVALID_SUPERVISOR,

        /// <remarks/>
        INVALID_TASK_ID,

        /// <remarks/>
        INVALID_TAX_CODE,

        /// <remarks/>
        INVALID_TAX_CODES,

        /// <remarks/>
        INVALID_TAX_CODE_FOR_SUB,

        /// <remarks/>
        INVALID_TAX_VALUE,

        /// <remarks/>
        INVALID_TIME_FORMAT,

        /// <remarks/>
        INVALID_TO_DATE,

        /// <remarks/>
        INVALID_TRACKING_NUM,

        /// <remarks/>
        INVALID_TRANS,

        /// <remarks/>
        INVALID_TRANSACTION_DATE,

        /// <remarks/>
        INVALID_TRANSACTIO_DATE,

        /// <remarks/>
        INVALID_TRANS_COMPNT,

        /// <remarks/>
        INVALID_TRANS_SUB_ACCT,

        /// <remarks/>
        INVALID_TRANS_SUB_CLASS,

        /// <remarks/>
        INVALID_TRANS_SUB_DEPT,

        /// <remarks/>
        INVALID_TRANS_SUB_ENTITY,

        /// <remarks/>
        INVALID_TRANS_SUB_ITEM,

        /// <remarks/>
        INVALID_TRANS_SUB_LOC,

        /// <remarks/>
        INVALID_TRANS_TYP,

        /// <remarks/>
        INVALID_UNSUPRTD_RCRD_TYP,

        /// <remarks/>
        INVALID_UPS_ACCT,

        /// <remarks/>
        INVALID_UPS_PACKG_WEIGHT,

        /// <remarks/>
        INVALID_UPS_VALUES,

        /// <remarks/>
        INVALID_URL,

        /// <remarks/>
        INVALID_VAT_AMOUNT,

        /// <remarks/>
        INVALID_VAT_REGSTRTN_NUM,

        /// <remarks/>
        INVALID_WO,

        /// <remarks/>
        INVALID_WORLDPAY_ID,

        /// <remarks/>
        INVALID_WO_ITEM,

        /// <remarks/>
        INVALID_YEAR,

        /// <remarks/>
        INVALID_YEAR_FORMAT,

        /// <remarks/>
        INVALID_ZIP_FILE,

        /// <remarks/>
        INVALID_ZIP_POST_CODE,

        /// <remarks/>
        INVENTORY_NUM_DISALLWD,

        /// <remarks/>
        ISSUE_ASSIGNEE_DISALLWD,

        /// <remarks/>
        ISSUE_PRODUCT_VERSION_MISMATCH,

        /// <remarks/>
        ISSUE_VERSION_BUILD_MISMATCH,

        /// <remarks/>
        ITEM_ACCT_REQD,

        /// <remarks/>
        ITEM_COUNT_MISMATCH,

        /// <remarks/>
        ITEM_IS_UNAVAILABLE,

        /// <remarks/>
        ITEM_NAME_MUST_BE_UNIQUE,

        /// <remarks/>
        ITEM_NOT_UNIQUE,

        /// <remarks/>
        ITEM_PARAM_REQD_IN_URL,

        /// <remarks/>
        ITEM_TYP_REQS_UNIT,

        /// <remarks/>
        JE_AMOUNTS_MUST_BALANCE,

        /// <remarks/>
        JE_LINE_MISSING_REQD_DATA,

        /// <remarks/>
        JE_REV_REC_IN_PROGRESS,

        /// <remarks/>
        JE_UNEXPECTED_ERROR,

        /// <remarks/>
        JOB_NOT_COMPLETE,

        /// <remarks/>
        JS_EXCEPTION,

        /// <remarks/>
        KEY_REQD,

        /// <remarks/>
        LABEL_REQD,

        /// <remarks/>
        LANGUAGE_SETUP_REQD,

        /// <remarks/>
        LINKED_ACCT_DONT_MATCH,

        /// <remarks/>
        LINKED_ITEMS_DONT_MATCH,

        /// <remarks/>
        LIST_ID_REQD,

        /// <remarks/>
        LIST_KEY_REQD,

        /// <remarks/>
        LOCATIONS_IN_USE,

        /// <remarks/>
        LOCATIONS_SETUP_REQD,

        /// <remarks/>
        LOCATION_REQD,

        /// <remarks/>
        LOCKED_DASHBOARD,

        /// <remarks/>
        LOGIN_DISABLED,

        /// <remarks/>
        LOGIN_DISABLED_PARTNER_CTR,

        /// <remarks/>
        LOGIN_EMAIL_REQD,

        /// <remarks/>
        LOGIN_NAME_AND_PSWD_REQD,

        /// <remarks/>
        LOGIN_REQD,

        /// <remarks/>
        LOST_UPSELL_CRITERIA,

        /// <remarks/>
        MACHN_LIST_KEY_NAMES_REQD,

        /// <remarks/>
        MANDATORY_PRD_TYPE_REQD,

        /// <remarks/>
        MATRIX_INFO_TEMP_LOST,

        /// <remarks/>
        MATRIX_SUBITEM_NAME_TOO_LONG,

        /// <remarks/>
        MAX_16_LINES_ALLWD_PER_BILLPAY,

        /// <remarks/>
        MAX_200_LINES_ALLWD_ON_TRANS,

        /// <remarks/>
        MAX_BULK_MERGE_RCRDS_EXCEEDED,

        /// <remarks/>
        MAX_EMAILS_EXCEEDED,

        /// <remarks/>
        MAX_MERGE_LIMIT_EXCEEDED,

        /// <remarks/>
        MAX_MERGE_RCRDS_EXCEEDED,

        /// <remarks/>
        MAX_RCRDS_EXCEEDED,

        /// <remarks/>
        MEDIA_FILE_INVALID_JSCRIPT,

        /// <remarks/>
        MEDIA_NOT_FOUND,

        /// <remarks/>
        MEDIA_NOT_INITIALIZED,

        /// <remarks/>
        MERGE_OPERATION_DISALLWD,

        /// <remarks/>
        MERGE_RCRD_REQD,

        /// <remarks/>
        METAVANTE_SECRET_ANSWER_REQD,

        /// <remarks/>
        METAVANTE_SECRET_QESTION_REQD,

        /// <remarks/>
        METAVANTE_SETUP_REQD,

        /// <remarks/>
        METAVANTE_TEMP_UNAVAILBL,

        /// <remarks/>
        MISMATCHED_CURRENCY,

        /// <remarks/>
        MISMATCHED_QTY_PRICING,

        /// <remarks/>
        MISMATCHED_SEARCH_PARENTHESIS,

        /// <remarks/>
        MISMATCH_EVENT_ISSUE_STATUS,

        /// <remarks/>
        MISMATCH_ISSUE_PRODUCT_VERSION,

        /// <remarks/>
        MISMATCH_SALES_CONTRIBUTION,

        /// <remarks/>
        MISSING_ACCT_PRD,

        /// <remarks/>
        MISSING_ENUM,

        /// <remarks/>
        MISSING_REQD_FLD,

        /// <remarks/>
        MISSNG_ACCT_PRD,

        /// <remarks/>
        MISSNG_REV_REC_RCRD,

        /// <remarks/>
        MISSNG_SO_REV_REC_PARAMS,

        /// <remarks/>
        MISSNG_SO_START_END_DATES,

        /// <remarks/>
        MLI_REQD,

        /// <remarks/>
        MLTPLE_TAX_LINES_DISALLWD,

        /// <remarks/>
        MSNG_FIELD_OWRTE_MUST_BE_TRUE,

        /// <remarks/>
        MST_UPDATE_ITEMS_THEN_RATES,

        /// <remarks/>
        MULTISELECT_TYPE_REQD,

        /// <remarks/>
        MULTI_ACCT_CANT_CHANGE_PSWD,

        /// <remarks/>
        MULTI_SHIP_ROUTES_REQD,

        /// <remarks/>
        NAME_ALREADY_IN_USE,

        /// <remarks/>
        NAME_REQD,

        /// <remarks/>
        NAME_TYPE_FLDR_FIELDS_REQD,

        /// <remarks/>
        NARROW_KEYWORD_SEARCH,

        /// <remarks/>
        NEGATIVE_PAYMENT_DISALLWD,

        /// <remarks/>
        NEGATIVE_TAX_RATE_DISALLWD,

        /// <remarks/>
        NEW_CONNECTION_DISALLWD,

        /// <remarks/>
        NONMATCHING_EMAILS,

        /// <remarks/>
        NONZERO_AMT_REQD,

        /// <remarks/>
        NON_ADMIN_CANNOT_INITIATE_LINK,

        /// <remarks/>
        NOT_IN_INVT,

        /// <remarks/>
        NO_DATA_FOUND,

        /// <remarks/>
        NO_EXPENSES_FOR_PRD,

        /// <remarks/>
        NO_ITEMS_TO_PRINT,

        /// <remarks/>
        NO_MASS_UPDATES_RUNNING,

        /// <remarks/>
        NO_MTRX_ITEMS_TO_UPDATE,

        /// <remarks/>
        NO_ORD_SHPMNT,

        /// <remarks/>
        NO_RCRDS_MATCH,

        /// <remarks/>
        NO_RCRD_FOR_USER,

        /// <remarks/>
        NO_SCHDUL_APPLIED,

        /// <remarks/>
        NULL_CHECK_NUMBER,

        /// <remarks/>
        NUMERIC_CHECK_NUM_REQD,

        /// <remarks/>
        NUM_ITEMS_GRTR_THAN_QTY,

        /// <remarks/>
        NUM_ITEMS_NOT_EQUAL_TO_QTY,

        /// <remarks/>
        NUM_REQD_FOR_FIRST_LABEL,

        /// <remarks/>
        OI_FEATURE_REQD,

        /// <remarks/>
        OI_PERMISSION_REQD,

        /// <remarks/>
        ONE_ADMIN_REQD_PER_ACCT,

        /// <remarks/>
        ONE_EMPL_REQD,

        /// <remarks/>
        ONE_POSITIVE_VALUE_REQD,

        /// <remarks/>
        ONE_RCRD_REQD_FOR_MASS_UPDATE,

        /// <remarks/>
        ONE_ROLE_REQD,

        /// <remarks/>
        ONLINE_BILL_PAY_SETUP_REQD,

        /// <remarks/>
        ONLINE_FORM_DSNT_EXIST,

        /// <remarks/>
        ONLINE_FORM_ID_REQD,

        /// <remarks/>
        ONLINE_FORM_USER_ACCESS_ONLY,

        /// <remarks/>
        ONLINE_ORD_FEATURE_DISABLED,

        /// <remarks/>
        ONLY_ONE_CONTRIB_ITEM_REQD,

        /// <remarks/>
        ONLY_ONE_DEDCT_ITEM_REQD,

        /// <remarks/>
        ONLY_ONE_DISTRIB_ALLWD,

        /// <remarks/>
        ONLY_ONE_EARNING_ITEM_REQD,

        /// <remarks/>
        ONLY_ONE_LOT_NUM_ALLWD,

        /// <remarks/>
        ONLY_ONE_PREF_BIN_ALLWD,

        /// <remarks/>
        ONLY_ONE_UNIT_AS_BASE_UNIT,

        /// <remarks/>
        ONLY_ONE_UPLOAD_ALLWD,

        /// <remarks/>
        ONLY_ONE_WITHLD_ITEM_REQD,

        /// <remarks/>
        ORDER_DSNT_EXIST,

        /// <remarks/>
        ORD_ALREADY_APPRVD,

        /// <remarks/>
        OVERAGE_DISALLWD,

        /// <remarks/>
        OVERLAPPING_PRDS_DISALLWD,

        /// <remarks/>
        OVER_FULFILL_DISALLWD,

        /// <remarks/>
        OWNER_REQD,

        /// <remarks/>
        PACKAGE_WEIGHT_REQD,

        /// <remarks/>
        PACKG_LEVEL_REF_DISALLWD,

        /// <remarks/>
        PACKG_VALUE_TOO_LARGE,

        /// <remarks/>
        PARENT_CANT_ITSELF_BE_MEMBER,

        /// <remarks/>
        PARENT_MUST_BE_MATRIX_ITEM,

        /// <remarks/>
        PARENT_REQD,

        /// <remarks/>
        PARTNER_ACCESS_DENIED,

        /// <remarks/>
        PARTNER_CODE_ALREADY_USED,

        /// <remarks/>
        PAYCHECK_IN_USE,

        /// <remarks/>
        PAYEE_REQD_FOR_PMT,

        /// <remarks/>
        PAYPAL_FUND_SOURCE_REQD,

        /// <remarks/>
        PAYPAL_INVALID_PMT_METHOD,

        /// <remarks/>
        PAYPAL_PMT_NOTIFICATION,

        /// <remarks/>
        PAYPAL_SETUP_REQD,

        /// <remarks/>
        PAYROLL_EXPENSE_ACCT_REQD,

        /// <remarks/>
        PAYROLL_FEATURE_DISABLED,

        /// <remarks/>
        PAYROLL_FEATURE_UNAVAILABLE,

        /// <remarks/>
        PAYROLL_ITEM_DELETE_DISALLWD,

        /// <remarks/>
        PAYROLL_LIABILITY_ACCT_REQD,

        /// <remarks/>
        PERMISSION_VIOLATION,

        /// <remarks/>
        PHONE_NUM_REQD,

        /// <remarks/>
        PLAN_IN_USE,

        /// <remarks/>
        PLAN_OVERLAP_DISALLWD,

        /// <remarks/>
        PMT_ALREADY_APPRVD,

        /// <remarks/>
        PMT_ALREADY_EXISTS,

        /// <remarks/>
        PMT_ALREADY_SBMTD,

        /// <remarks/>
        PMT_EDIT_DISALLWD,

        /// <remarks/>
        POSITIVE_QTY_REQD,

        /// <remarks/>
        POSTING_PRD_SETUP_REQD,

        /// <remarks/>
        PRDS_DISALLWD_NAMES_NOT_UNIQUE,

        /// <remarks/>
        PRD_SETUP_REQD,

        /// <remarks/>
        PREFERRED_TAX_AGENCY_REQD,

        /// <remarks/>
        PREF_VENDOR_COST_REQD,

        /// <remarks/>
        PREF_VENDOR_REQD,

        /// <remarks/>
        PRIVATE_RCRD_ACCESS_DISALLWD,

        /// <remarks/>
        PRIVATE_STATUS_CHNG_DISALLWD,

        /// <remarks/>
        PSWD_EXPIRED,

        /// <remarks/>
        PSWD_REQD,

        /// <remarks/>
        PWSDS_DONT_MATCH,

        /// <remarks/>
        QTY_EXCEEDED_QTY_BUCKETS,

        /// <remarks/>
        QTY_REQD,

        /// <remarks/>
        RATE_REQUEST_SHPMNT_REQD,

        /// <remarks/>
        RATE_SRVC_UNAVAILBL,

        /// <remarks/>
        RCRD_DSNT_EXIST,

        /// <remarks/>
        RCRD_HAS_BEEN_CHANGED,

        /// <remarks/>
        RCRD_ID_NOT_INT,

        /// <remarks/>
        RCRD_NOT_FOUND,

        /// <remarks/>
        RCRD_PREVSLY_DELETED,

        /// <remarks/>
        RCRD_REF_RCRD_TYP_MISMATCH,

        /// <remarks/>
        RCRD_SUB_MISMATCH_WITH_CLASS,

        /// <remarks/>
        RCRD_TYPE_REQD,

        /// <remarks/>
        RCRD_UNEDITABLE,

        /// <remarks/>
        RECALCING_PLAN_SCHDUL,

        /// <remarks/>
        RECURSV_REF_DISALLWD,

        /// <remarks/>
        RECUR_EVENT_DISALLWD,

        /// <remarks/>
        REQD_LOC_FIELDS_MISSING,

        /// <remarks/>
        REQD_SUB_FIELDS_MISSING,

        /// <remarks/>
        REQUEST_PARAM_REQD,

        /// <remarks/>
        REVERSAL_DATE_WARNING,

        /// <remarks/>
        REV_REC_DATE_REQD,

        /// <remarks/>
        REV_REC_TMPLT_DATA_MISSING,

        /// <remarks/>
        REV_REC_UPDATE_DISALLWD,

        /// <remarks/>
        ROLE_REQD,

        /// <remarks/>
        ROLE_REQUIRED,

        /// <remarks/>
        ROUNDING_DIFF_TOO_BIG,

        /// <remarks/>
        ROUNDING_ERROR,

        /// <remarks/>
        ROUTING_NUM_REQD,

        /// <remarks/>
        SAME_ACCT_TYP_REQD_FOR_PARENT,

        /// <remarks/>
        SCHDUL_EDIT_DISALLWD,

        /// <remarks/>
        SEARCH_DATE_FILTER_REQD,

        /// <remarks/>
        SEARCH_INTEGER_REQD,

        /// <remarks/>
        SEARCH_TIMED_OUT,

        /// <remarks/>
        SECURE_TRANS_REQD_ON_CHECKOUT,

        /// <remarks/>
        SERIAL_NUM_MATCH_MULTI_ITEMS,

        /// <remarks/>
        SESSION_TERMD_2ND_LOGIN_DECTD,

        /// <remarks/>
        SESSION_TIMED_OUT,

        /// <remarks/>
        SETUP_METER_REQD,

        /// <remarks/>
        SET_SHIPPING_PICKUP_TYP,

        /// <remarks/>
        SHIPMNT_INSURANCE_NOT_AVAILABLE,

        /// <remarks/>
        SHIP_ADDR_REQD,

        /// <remarks/>
        SHIP_MANIFEST_ALREADY_PRCSSD,

        /// <remarks/>
        SHIP_MANIFEST_ERROR,

        /// <remarks/>
        SHIP_SETUP_REQD,

        /// <remarks/>
        SHIP_TALBE_UNBALNCD,

        /// <remarks/>
        SHIP_USER_ERROR,

        /// <remarks/>
        SITE_DOMAIN_NAME_REQD,

        /// <remarks/>
        SO_HAS_CHILD_TRANS,

        /// <remarks/>
        SO_LINE_HAS_PO,

        /// <remarks/>
        SRVC_UNAVAILBL_FOR_LOC,

        /// <remarks/>
        SSS_AUTHOR_MUST_BE_EMPLOYEE,

        /// <remarks/>
        SSS_FILE_SIZE_EXCEEDED,

        /// <remarks/>
        SSS_INSTRUCTION_COUNT_EXCEEDED,

        /// <remarks/>
        SSS_INVALID_ATTACH_RECORD_TYPE,

        /// <remarks/>
        SSS_INVALID_BCC_EMAIL,

        /// <remarks/>
        SSS_INVALID_CC_EMAIL,

        /// <remarks/>
        SSS_INVALID_EMAIL_TEMPLATE,

        /// <remarks/>
        SSS_INVALID_FORM_ELEMENT_NAME,

        /// <remarks/>
        SSS_INVALID_HEADER,

        /// <remarks/>
        SSS_INVALID_HOST_CERT,

        /// <remarks/>
        SSS_INVALID_LIST_COLUMN_NAME,

        /// <remarks/>
        SSS_INVALID_LOG_TYPE,

        /// <remarks/>
        SSS_INVALID_SCRIPTLET_ID,

        /// <remarks/>
        SSS_INVALID_SRCH_COL,

        /// <remarks/>
        SSS_INVALID_SRCH_COLUMN_JOIN,

        /// <remarks/>
        SSS_INVALID_SRCH_COLUMN_SUM,

        /// <remarks/>
        SSS_INVALID_SRCH_FILTER,

        /// <remarks/>
        SSS_INVALID_SRCH_FILTER_JOIN,

        /// <remarks/>
        SSS_INVALID_SRCH_OPERATOR,

        /// <remarks/>
        SSS_INVALID_SUBLIST_OPERATION,

        /// <remarks/>
        SSS_INVALID_TYPE_ARG,

        /// <remarks/>
        SSS_INVALID_UI_OBJECT_TYPE,

        /// <remarks/>
        SSS_INVALID_URL,

        /// <remarks/>
        SSS_INVALID_URL_CATEGORY,

        /// <remarks/>
        SSS_MISSING_REQD_ARGUMENT,

        /// <remarks/>
        SSS_QUEUE_LIMIT_EXCEEDED,

        /// <remarks/>
        SSS_RECORD_TYPE_MISMATCH,

        /// <remarks/>
        SSS_REQUEST_TIME_EXCEEDED,

        /// <remarks/>
        SSS_TIME_LIMIT_EXCEEDED,

        /// <remarks/>
        SSS_UNKNOWN_HOST,

        /// <remarks/>
        SSS_USAGE_LIMIT_EXCEEDED,

        /// <remarks/>
        START_DATE_AFTER_END_DATE,

        /// <remarks/>
        START_DATE_REQD,

        /// <remarks/>
        STATE_REQD,

        /// <remarks/>
        STATUS_ASSIGNEE_REQD,

        /// <remarks/>
        STORAGE_LIMIT_EXCEEDED,

        /// <remarks/>
        STORE_ALIAS_UNAVAILABLE,

        /// <remarks/>
        STORE_DOMAIN_UNAVAILABLE,

        /// <remarks/>
        SUBITEM_REQD,

        /// <remarks/>
        SUBSIDIARY_MISMATCH,

        /// <remarks/>
        SUB_TAX_AGENCY_REQD,

        /// <remarks/>
        SUCCESS_TRANS,

        /// <remarks/>
        SUPRT_CNTR_LOGIN_ERROR,

        /// <remarks/>
        TAX_ACCT_SETUP_REQD,

        /// <remarks/>
        TAX_CODES_SETUP_PROBLEM,

        /// <remarks/>
        TAX_CODES_SETUP_REQD,

        /// <remarks/>
        TAX_CODE_REQD,

        /// <remarks/>
        TAX_GROUP_SETUP_REQD,

        /// <remarks/>
        TAX_PRD_REQD,

        /// <remarks/>
        TAX_SETUP_REQD,

        /// <remarks/>
        TEMPLATE_NOT_FOUND,

        /// <remarks/>
        THIRD_PARTY_BILLING_ACCT_REQD,

        /// <remarks/>
        TICKET_NOT_LOCATED,

        /// <remarks/>
        TOPIC_REQD,

        /// <remarks/>
        TRANSACTION_DELETED,

        /// <remarks/>
        TRANS_AMTS_UNBALNCD,

        /// <remarks/>
        TRANS_APPLIED_AMTS_UNBALNCD,

        /// <remarks/>
        TRANS_CLASS_UNBALNCD,

        /// <remarks/>
        TRANS_DEPT_UNBALNCD,

        /// <remarks/>
        TRANS_DOES_NOT_EXIST,

        /// <remarks/>
        TRANS_DSNT_EXIST,

        /// <remarks/>
        TRANS_EDIT_DISALLWD,

        /// <remarks/>
        TRANS_FORGN_CRNCY_MISMATCH,

        /// <remarks/>
        TRANS_FORGN_CUR_UNBALNCD,

        /// <remarks/>
        TRANS_IN_USE,

        /// <remarks/>
        TRANS_LINES_UNBALNCD,

        /// <remarks/>
        TRANS_LINE_AND_PMT_UNBALNCD,

        /// <remarks/>
        TRANS_LOC_UNBALNCD,

        /// <remarks/>
        TRANS_NOT_CLEANED,

        /// <remarks/>
        TRANS_NOT_COMPLETED,

        /// <remarks/>
        TRANS_UNBALNCD,

        /// <remarks/>
        TRAN_DATE_REQD,

        /// <remarks/>
        TRAN_LINE_FX_AMT_REQD,

        /// <remarks/>
        TRAN_LINK_FX_AMT_REQD,

        /// <remarks/>
        TRAN_PRD_CLOSED,

        /// <remarks/>
        TWO_FA_REQD,

        /// <remarks/>
        UNABLE_TO_PRINT_CHECKS,

        /// <remarks/>
        UNABLE_TO_PRINT_DEPOSITS,

        /// <remarks/>
        UNAUTH_CAMPAIGN_RSPNS_RQST,

        /// <remarks/>
        UNAUTH_UNSUBSCRIBE_RQST,

        /// <remarks/>
        UNDEFINED_ACCTNG_PRD,

        /// <remarks/>
        UNDEFINED_CSTM_FIELD,

        /// <remarks/>
        UNDEFINED_TAX_PRD,

        /// <remarks/>
        UNEXPECTED_ERROR,

        /// <remarks/>
        UNIQUE_CONTACT_NAME_REQD,

        /// <remarks/>
        UNIQUE_CUST_EMAIL_REQD,

        /// <remarks/>
        UNIQUE_CUST_ID_REQD,

        /// <remarks/>
        UNIQUE_ENTITY_NAME_REQD,

        /// <remarks/>
        UNIQUE_GROUPID_REQD,

        /// <remarks/>
        UNIQUE_PARTNER_CODE_REQD,

        /// <remarks/>
        UNIQUE_QTY_REQD,

        /// <remarks/>
        UNIQUE_RCRD_ID_REQD,

        /// <remarks/>
        UNIQUE_SOLUTION_CODE_REQD,

        /// <remarks/>
        UNITS_TYP_IN_USE,

        /// <remarks/>
        UNKNOWN_CARRIER,

        /// <remarks/>
        UNKNOWN_RCRD_TYPE,

        /// <remarks/>
        UNKNOWN_SCRIPT_TYP,

        /// <remarks/>
        UNKNWN_ALLOCTN_SCHDUL_FREQ_TYP,

        /// <remarks/>
        UNKNWN_EMAIL_AUTHOR,

        /// <remarks/>
        UNRECOGNIZED_METHOD,

        /// <remarks/>
        UNSUBSCRIBE_REQD,

        /// <remarks/>
        UNSUPRTD_DOC_TYP,

        /// <remarks/>
        UPDATE_DISALLWD,

        /// <remarks/>
        UPDATE_PRICE_AMT_REQD,

        /// <remarks/>
        UPGRADE_WS_VERSION,

        /// <remarks/>
        UPS_CANT_INTEGRATE_FULFILL,

        /// <remarks/>
        UPS_CONFIG_ERROR,

        /// <remarks/>
        UPS_LICENSE_AGREEMNT_REQD,

        /// <remarks/>
        UPS_ONLINE_RATE_UNAVAILBL,

        /// <remarks/>
        UPS_ONLINE_SHIP_UNAVAILBL,

        /// <remarks/>
        UPS_REG_NUM_IN_USE,

        /// <remarks/>
        UPS_SETUP_REQD,

        /// <remarks/>
        UPS_VOID_ERROR,

        /// <remarks/>
        UPS_XML_ERROR,

        /// <remarks/>
        UPS_USER_ERROR,

        /// <remarks/>
        URL_ID_PARAM_REQD,

        /// <remarks/>
        URL_REQD,

        /// <remarks/>
        USER_DISABLED,

        /// <remarks/>
        USER_ERROR,

        /// <remarks/>
        USPS_ACCT_NUM_ALREADY_EXISTS,

        /// <remarks/>
        USPS_INVALID_INSURED_VALUE,

        /// <remarks/>
        USPS_INVALID_PACKAGING,

        /// <remarks/>
        USPS_INVALID_PSWD,

        /// <remarks/>
        USPS_LABEL_VOIDED,

        /// <remarks/>
        USPS_MAX_ITEM_EXCEEDED,

        /// <remarks/>
        USPS_ONE_PACKAGE_ALLWD,

        /// <remarks/>
        USPS_PASS_PHRASE_NOT_UPDATED,

        /// <remarks/>
        USPS_REFUND_FAILED,

        /// <remarks/>
        USPS_RETRY,

        /// <remarks/>
        USPS_VALIDATE_ADDR,

        /// <remarks/>
        USPS_VERIFY_TRACKING_NUM,

        /// <remarks/>
        USPS_VOID_ERROR,

        /// <remarks/>
        VALID_EMAIL_REQD,

        /// <remarks/>
        VALID_EMAIL_REQD_FOR_LOGIN,

        /// <remarks/>
        VALID_FIRST_NAME_REQD,

        /// <remarks/>
        VALID_LAST_NAME_REQD,

        /// <remarks/>
        VALID_PHONE_NUM_REQD,

        /// <remarks/>
        VALID_PRD_REQD,

        /// <remarks/>
        VALID_VERSION_REQD_IN_URL,

        /// <remarks/>
        VALID_WORK_PHONE_REQD,

        /// <remarks/>
        VALID_ZIPCODE_REQD,

        /// <remarks/>
        VENDOR_TYPE_REQD,

        /// <remarks/>
        VERIFY_DESTNTN_ZIP_CODE,

        /// <remarks/>
        VERIFY_ZIP_CODE_SETUP,

        /// <remarks/>
        VOIDING_REVERSAL_DISALLWD,

        /// <remarks/>
        VSOE_CANT_ADD_ITEM_GROUP,

        /// <remarks/>
        VSOE_REV_REC_TMPLT_REQD,

        /// <remarks/>
        VSOE_TOTAL_ALLOCATION_ERROR,

        /// <remarks/>
        VSOE_TRAN_VSOE_BUNDLE_ERROR,

        /// <remarks/>
        WARNING,

        /// <remarks/>
        WRITE_OFF_ACCT_REQD,

        /// <remarks/>
        WS_CONCUR_SESSION_DISALLWD,

        /// <remarks/>
        WS_EXCEEDED_CONCUR_USERS_ALLWD,

        /// <remarks/>
        WS_EXCEEDED_MAX_CONCUR_RQST,

        /// <remarks/>
        WS_FEATURE_REQD,

        /// <remarks/>
        WS_INVALID_SEARCH_OPERATN,

        /// <remarks/>
        WS_LOG_IN_REQD,

        /// <remarks/>
        WS_PERMISSION_REQD,

        /// <remarks/>
        ZIP_FILE_CONTAINS_VIRUS,
    }
}
