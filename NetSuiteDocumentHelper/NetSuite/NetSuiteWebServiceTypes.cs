#pragma warning disable 1591

namespace NetSuiteDocumentHelper.NetSuite {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SearchStringFieldOperator {
        
        /// <remarks/>
        contains,
        
        /// <remarks/>
        doesNotContain,
        
        /// <remarks/>
        doesNotStartWith,
        
        /// <remarks/>
        empty,
        
        /// <remarks/>
        hasKeywords,
        
        /// <remarks/>
        @is,
        
        /// <remarks/>
        isNot,
        
        /// <remarks/>
        notEmpty,
        
        /// <remarks/>
        startsWith,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SearchLongFieldOperator {
        
        /// <remarks/>
        between,
        
        /// <remarks/>
        empty,
        
        /// <remarks/>
        equalTo,
        
        /// <remarks/>
        greaterThan,
        
        /// <remarks/>
        greaterThanOrEqualTo,
        
        /// <remarks/>
        lessThan,
        
        /// <remarks/>
        lessThanOrEqualTo,
        
        /// <remarks/>
        notBetween,
        
        /// <remarks/>
        notEmpty,
        
        /// <remarks/>
        notEqualTo,
        
        /// <remarks/>
        notGreaterThan,
        
        /// <remarks/>
        notGreaterThanOrEqualTo,
        
        /// <remarks/>
        notLessThan,
        
        /// <remarks/>
        notLessThanOrEqualTo,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SearchTextNumberFieldOperator {
        
        /// <remarks/>
        between,
        
        /// <remarks/>
        empty,
        
        /// <remarks/>
        equalTo,
        
        /// <remarks/>
        greaterThan,
        
        /// <remarks/>
        greaterThanOrEqualTo,
        
        /// <remarks/>
        lessThan,
        
        /// <remarks/>
        lessThanOrEqualTo,
        
        /// <remarks/>
        notBetween,
        
        /// <remarks/>
        notEmpty,
        
        /// <remarks/>
        notEqualTo,
        
        /// <remarks/>
        notGreaterThan,
        
        /// <remarks/>
        notGreaterThanOrEqualTo,
        
        /// <remarks/>
        notLessThan,
        
        /// <remarks/>
        notLessThanOrEqualTo,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SearchDateFieldOperator {
        
        /// <remarks/>
        after,
        
        /// <remarks/>
        before,
        
        /// <remarks/>
        empty,
        
        /// <remarks/>
        notAfter,
        
        /// <remarks/>
        notBefore,
        
        /// <remarks/>
        notEmpty,
        
        /// <remarks/>
        notOn,
        
        /// <remarks/>
        notOnOrAfter,
        
        /// <remarks/>
        notOnOrBefore,
        
        /// <remarks/>
        notWithin,
        
        /// <remarks/>
        on,
        
        /// <remarks/>
        onOrAfter,
        
        /// <remarks/>
        onOrBefore,
        
        /// <remarks/>
        within,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SearchDoubleFieldOperator {
        
        /// <remarks/>
        between,
        
        /// <remarks/>
        empty,
        
        /// <remarks/>
        equalTo,
        
        /// <remarks/>
        greaterThan,
        
        /// <remarks/>
        greaterThanOrEqualTo,
        
        /// <remarks/>
        lessThan,
        
        /// <remarks/>
        lessThanOrEqualTo,
        
        /// <remarks/>
        notBetween,
        
        /// <remarks/>
        notEmpty,
        
        /// <remarks/>
        notEqualTo,
        
        /// <remarks/>
        notGreaterThan,
        
        /// <remarks/>
        notGreaterThanOrEqualTo,
        
        /// <remarks/>
        notLessThan,
        
        /// <remarks/>
        notLessThanOrEqualTo,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SearchMultiSelectFieldOperator {
        
        /// <remarks/>
        anyOf,
        
        /// <remarks/>
        noneOf,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SearchEnumMultiSelectFieldOperator {
        
        /// <remarks/>
        anyOf,
        
        /// <remarks/>
        noneOf,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SearchDate {
        
        /// <remarks/>
        lastBusinessWeek,
        
        /// <remarks/>
        lastFiscalQuarter,
        
        /// <remarks/>
        lastFiscalQuarterToDate,
        
        /// <remarks/>
        lastFiscalYear,
        
        /// <remarks/>
        lastFiscalYearToDate,
        
        /// <remarks/>
        lastMonth,
        
        /// <remarks/>
        lastMonthToDate,
        
        /// <remarks/>
        lastRollingQuarter,
        
        /// <remarks/>
        lastRollingYear,
        
        /// <remarks/>
        lastWeek,
        
        /// <remarks/>
        lastWeekToDate,
        
        /// <remarks/>
        nextBusinessWeek,
        
        /// <remarks/>
        nextFiscalQuarter,
        
        /// <remarks/>
        nextFiscalYear,
        
        /// <remarks/>
        nextFourWeeks,
        
        /// <remarks/>
        nextMonth,
        
        /// <remarks/>
        nextOneMonth,
        
        /// <remarks/>
        nextOneQuarter,
        
        /// <remarks/>
        nextOneWeek,
        
        /// <remarks/>
        nextOneYear,
        
        /// <remarks/>
        nextWeek,
        
        /// <remarks/>
        previousOneDay,
        
        /// <remarks/>
        previousOneMonth,
        
        /// <remarks/>
        previousOneQuarter,
        
        /// <remarks/>
        previousOneWeek,
        
        /// <remarks/>
        previousOneYear,
        
        /// <remarks/>
        previousRollingQuarter,
        
        /// <remarks/>
        previousRollingYear,
        
        /// <remarks/>
        sameMonthLastFiscalQuarter,
        
        /// <remarks/>
        sameMonthLastFiscalQuarterToDate,
        
        /// <remarks/>
        sameMonthLastFiscalYear,
        
        /// <remarks/>
        sameMonthLastFiscalYearToDate,
        
        /// <remarks/>
        sameQuarterLastFiscalYear,
        
        /// <remarks/>
        sameQuarterLastFiscalYearToDate,
        
        /// <remarks/>
        thisBusinessWeek,
        
        /// <remarks/>
        thisFiscalQuarter,
        
        /// <remarks/>
        thisFiscalQuarterToDate,
        
        /// <remarks/>
        thisFiscalYear,
        
        /// <remarks/>
        thisFiscalYearToDate,
        
        /// <remarks/>
        thisMonth,
        
        /// <remarks/>
        thisMonthToDate,
        
        /// <remarks/>
        thisRollingQuarter,
        
        /// <remarks/>
        thisRollingYear,
        
        /// <remarks/>
        thisWeek,
        
        /// <remarks/>
        thisWeekToDate,
        
        /// <remarks/>
        thisYear,
        
        /// <remarks/>
        today,
        
        /// <remarks/>
        tomorrow,
        
        /// <remarks/>
        yesterday,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.core_2008_2.platform.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SearchRecordType {
        
        /// <remarks/>
        account,
        
        /// <remarks/>
        bin,
        
        /// <remarks/>
        calendarEvent,
        
        /// <remarks/>
        campaign,
        
        /// <remarks/>
        classification,
        
        /// <remarks/>
        contact,
        
        /// <remarks/>
        customer,
        
        /// <remarks/>
        customRecord,
        
        /// <remarks/>
        department,
        
        /// <remarks/>
        employee,
        
        /// <remarks/>
        entityGroup,
        
        /// <remarks/>
        @file,
        
        /// <remarks/>
        folder,
        
        /// <remarks/>
        giftCertificate,
        
        /// <remarks/>
        groupMember,
        
        /// <remarks/>
        item,
        
        /// <remarks/>
        issue,
        
        /// <remarks/>
        job,
        
        /// <remarks/>
        location,
        
        /// <remarks/>
        message,
        
        /// <remarks/>
        note,
        
        /// <remarks/>
        opportunity,
        
        /// <remarks/>
        partner,
        
        /// <remarks/>
        phoneCall,
        
        /// <remarks/>
        priceLevel,
        
        /// <remarks/>
        promotionCode,
        
        /// <remarks/>
        salesRole,
        
        /// <remarks/>
        solution,
        
        /// <remarks/>
        siteCategory,
        
        /// <remarks/>
        subsidiary,
        
        /// <remarks/>
        supportCase,
        
        /// <remarks/>
        task,
        
        /// <remarks/>
        timeBill,
        
        /// <remarks/>
        topic,
        
        /// <remarks/>
        transaction,
        
        /// <remarks/>
        vendor,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.support_2008_2.lists.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum SolutionStatus {
        
        /// <remarks/>
        _approved,
        
        /// <remarks/>
        _unapproved,
    }

    /// <remarks/>
    [System.Serializable()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:types.accounting_2008_2.lists.webservices.netsuite.com")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    public enum ScheduleBCode {
        
        /// <remarks/>
        _1000,
        
        /// <remarks/>
        _1000cubicMeters,
        
        /// <remarks/>
        _barrels,
        
        /// <remarks/>
        _carat,
        
        /// <remarks/>
        _cleanYieldKilogram,
        
        /// <remarks/>
        _contentKilogram,
        
        /// <remarks/>
        _contentTon,
        
        /// <remarks/>
        _cubicMeters,
        
        /// <remarks/>
        _curie,
        
        /// <remarks/>
        _dozen,
        
        /// <remarks/>
        _dozenPairs,
        
        /// <remarks/>
        _dozenPieces,
        
        /// <remarks/>
        _fiberMeter,
        
        /// <remarks/>
        _gram,
        
        /// <remarks/>
        _gross,
        
        /// <remarks/>
        _grossContainers,
        
        /// <remarks/>
        _hundred,
        
        /// <remarks/>
        _kilogram,
        
        /// <remarks/>
        _kilogramTotalSugars,
        
        /// <remarks/>
        _liter,
        
        /// <remarks/>
        _meter,
        
        /// <remarks/>
        _millicurie,
        
        /// <remarks/>
        _noQuantityReq,
        
        /// <remarks/>
        _number,
        
        /// <remarks/>
        _pack,
        
        /// <remarks/>
        _pairs,
        
        /// <remarks/>
        _pieces,
        
        /// <remarks/>
        _proofLiter,
        
        /// <remarks/>
        _runningBales,
        
        /// <remarks/>
        _square,
        
        /// <remarks/>
        _squareCentimeters,
        
        /// <remarks/>
        _squareMeters,
        
        /// <remarks/>
        _ton,
    }
}

#pragma warning restore 1591
