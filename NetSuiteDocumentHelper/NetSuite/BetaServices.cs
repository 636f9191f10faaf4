using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NetSuiteDocumentHelper.NetSuite {

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:messages_2008_2.platform.webservices.netsuite.com")]
    public class AsyncGetListResult : AsyncResult {
        
        private ReadResponse[] readResponseListField;
        
        [XmlArrayItemAttribute("readResponse", IsNullable=false)]
        public ReadResponse[] readResponseList {
            get {
                return this.readResponseListField;
            }
            set {
                this.readResponseListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:messages_2008_2.platform.webservices.netsuite.com")]
    public class ReadResponse {
        
        private Status statusField;
        
        private Record recordField;
        
        [XmlElementAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public Record record {
            get {
                return this.recordField;
            }
            set {
                this.recordField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:messages_2008_2.platform.webservices.netsuite.com")]
    public class AsyncDeleteListResult : AsyncResult {
        
        private WriteResponse[] writeResponseListField;
        
        [XmlArrayItemAttribute("writeResponse", IsNullable=false)]
        public WriteResponse[] writeResponseList {
            get {
                return this.writeResponseListField;
            }
            set {
                this.writeResponseListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:messages_2008_2.platform.webservices.netsuite.com")]
    public class AsyncUpdateListResult : AsyncResult {
        
        private WriteResponse[] writeResponseListField;
        
        [XmlArrayItemAttribute("writeResponse", IsNullable=false)]
        public WriteResponse[] writeResponseList {
            get {
                return this.writeResponseListField;
            }
            set {
                this.writeResponseListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:messages_2008_2.platform.webservices.netsuite.com")]
    public class AsyncAddListResult : AsyncResult {
        
        private WriteResponse[] writeResponseListField;
        
        [XmlArrayItemAttribute("writeResponse", IsNullable=false)]
        public WriteResponse[] writeResponseList {
            get {
                return this.writeResponseListField;
            }
            set {
                this.writeResponseListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class AsyncStatusResult {
        
        private string jobIdField;
        
        private AsyncStatusType statusField;
        
        private double percentCompletedField;
        
        private double estRemainingDurationField;
        
        public string jobId {
            get {
                return this.jobIdField;
            }
            set {
                this.jobIdField = value;
            }
        }
        
        public AsyncStatusType status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public double percentCompleted {
            get {
                return this.percentCompletedField;
            }
            set {
                this.percentCompletedField = value;
            }
        }
        
        public double estRemainingDuration {
            get {
                return this.estRemainingDurationField;
            }
            set {
                this.estRemainingDurationField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlIncludeAttribute(typeof(DetachBasicReference))]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public abstract class DetachReference {
        
        private BaseRef detachFromField;
        
        public BaseRef detachFrom {
            get {
                return this.detachFromField;
            }
            set {
                this.detachFromField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class DetachBasicReference : DetachReference {
        
        private BaseRef detachedRecordField;
        
        public BaseRef detachedRecord {
            get {
                return this.detachedRecordField;
            }
            set {
                this.detachedRecordField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlIncludeAttribute(typeof(AttachBasicReference))]
    [XmlIncludeAttribute(typeof(AttachContactReference))]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public abstract class AttachReference {
        
        private BaseRef attachToField;
        
        public BaseRef attachTo {
            get {
                return this.attachToField;
            }
            set {
                this.attachToField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class AttachBasicReference : AttachReference {
        
        private BaseRef attachedRecordField;
        
        public BaseRef attachedRecord {
            get {
                return this.attachedRecordField;
            }
            set {
                this.attachedRecordField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class AttachContactReference : AttachReference {
        
        private RecordRef contactField;
        
        private RecordRef contactRoleField;
        
        public RecordRef contact {
            get {
                return this.contactField;
            }
            set {
                this.contactField = value;
            }
        }
        
        public RecordRef contactRole {
            get {
                return this.contactRoleField;
            }
            set {
                this.contactRoleField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class ItemAvailability {
        
        private RecordRef itemField;
        
        private System.DateTime lastQtyAvailableChangeField;
        
        private bool lastQtyAvailableChangeFieldSpecified;
        
        private RecordRef locationIdField;
        
        private double quantityOnHandField;
        
        private bool quantityOnHandFieldSpecified;
        
        private double onHandValueMliField;
        
        private bool onHandValueMliFieldSpecified;
        
        private double reorderPointField;
        
        private bool reorderPointFieldSpecified;
        
        private double preferredStockLevelField;
        
        private bool preferredStockLevelFieldSpecified;
        
        private double quantityOnOrderField;
        
        private bool quantityOnOrderFieldSpecified;
        
        private double quantityCommittedField;
        
        private bool quantityCommittedFieldSpecified;
        
        private double quantityBackOrderedField;
        
        private bool quantityBackOrderedFieldSpecified;
        
        private double quantityAvailableField;
        
        private bool quantityAvailableFieldSpecified;
        
        public RecordRef item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        public System.DateTime lastQtyAvailableChange {
            get {
                return this.lastQtyAvailableChangeField;
            }
            set {
                this.lastQtyAvailableChangeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool lastQtyAvailableChangeSpecified {
            get {
                return this.lastQtyAvailableChangeFieldSpecified;
            }
            set {
                this.lastQtyAvailableChangeFieldSpecified = value;
            }
        }
        
        public RecordRef locationId {
            get {
                return this.locationIdField;
            }
            set {
                this.locationIdField = value;
            }
        }
        
        public double quantityOnHand {
            get {
                return this.quantityOnHandField;
            }
            set {
                this.quantityOnHandField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool quantityOnHandSpecified {
            get {
                return this.quantityOnHandFieldSpecified;
            }
            set {
                this.quantityOnHandFieldSpecified = value;
            }
        }
        
        public double onHandValueMli {
            get {
                return this.onHandValueMliField;
            }
            set {
                this.onHandValueMliField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool onHandValueMliSpecified {
            get {
                return this.onHandValueMliFieldSpecified;
            }
            set {
                this.onHandValueMliFieldSpecified = value;
            }
        }
        
        public double reorderPoint {
            get {
                return this.reorderPointField;
            }
            set {
                this.reorderPointField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool reorderPointSpecified {
            get {
                return this.reorderPointFieldSpecified;
            }
            set {
                this.reorderPointFieldSpecified = value;
            }
        }
        
        public double preferredStockLevel {
            get {
                return this.preferredStockLevelField;
            }
            set {
                this.preferredStockLevelField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool preferredStockLevelSpecified {
            get {
                return this.preferredStockLevelFieldSpecified;
            }
            set {
                this.preferredStockLevelFieldSpecified = value;
            }
        }
        
        public double quantityOnOrder {
            get {
                return this.quantityOnOrderField;
            }
            set {
                this.quantityOnOrderField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool quantityOnOrderSpecified {
            get {
                return this.quantityOnOrderFieldSpecified;
            }
            set {
                this.quantityOnOrderFieldSpecified = value;
            }
        }
        
        public double quantityCommitted {
            get {
                return this.quantityCommittedField;
            }
            set {
                this.quantityCommittedField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool quantityCommittedSpecified {
            get {
                return this.quantityCommittedFieldSpecified;
            }
            set {
                this.quantityCommittedFieldSpecified = value;
            }
        }
        
        public double quantityBackOrdered {
            get {
                return this.quantityBackOrderedField;
            }
            set {
                this.quantityBackOrderedField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool quantityBackOrderedSpecified {
            get {
                return this.quantityBackOrderedFieldSpecified;
            }
            set {
                this.quantityBackOrderedFieldSpecified = value;
            }
        }
        
        public double quantityAvailable {
            get {
                return this.quantityAvailableField;
            }
            set {
                this.quantityAvailableField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool quantityAvailableSpecified {
            get {
                return this.quantityAvailableFieldSpecified;
            }
            set {
                this.quantityAvailableFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class GetItemAvailabilityResult {
        
        private Status statusField;
        
        private ItemAvailability[] itemAvailabilityListField;
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        [XmlArrayItemAttribute("itemAvailability", IsNullable=false)]
        public ItemAvailability[] itemAvailabilityList {
            get {
                return this.itemAvailabilityListField;
            }
            set {
                this.itemAvailabilityListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class getSelectValueResult {
        
        private Status statusField;
        
        private int totalRecordsField;
        
        private bool totalRecordsFieldSpecified;
        
        private RecordRef[] recordRefListField;
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public int totalRecords {
            get {
                return this.totalRecordsField;
            }
            set {
                this.totalRecordsField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool totalRecordsSpecified {
            get {
                return this.totalRecordsFieldSpecified;
            }
            set {
                this.totalRecordsFieldSpecified = value;
            }
        }
        
        [XmlArrayItemAttribute("recordRef", IsNullable=false)]
        public RecordRef[] recordRefList {
            get {
                return this.recordRefListField;
            }
            set {
                this.recordRefListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class GetSelectValueField {
        
        private string searchCriteriaField;

        private GetSelectValueType fieldTypeField;

        private bool fieldTypeFieldSpecified;
        
        public string searchCriteria {
            get {
                return this.searchCriteriaField;
            }
            set {
                this.searchCriteriaField = value;
            }
        }

        [XmlAttributeAttribute()]
        public GetSelectValueType fieldType {
            get {
                return this.fieldTypeField;
            }
            set {
                this.fieldTypeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool fieldTypeSpecified {
            get {
                return this.fieldTypeFieldSpecified;
            }
            set {
                this.fieldTypeFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class InitializeRecord {
        
        private InitializeType typeField;
        
        private InitializeRef referenceField;
        
        private InitializeAuxRef auxReferenceField;
        
        public InitializeType type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        public InitializeRef reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }
        
        public InitializeAuxRef auxReference {
            get {
                return this.auxReferenceField;
            }
            set {
                this.auxReferenceField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class GetCustomizationResult {
        
        private Status statusField;
        
        private int totalRecordsField;
        
        private bool totalRecordsFieldSpecified;
        
        private Record[] recordListField;
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public int totalRecords {
            get {
                return this.totalRecordsField;
            }
            set {
                this.totalRecordsField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool totalRecordsSpecified {
            get {
                return this.totalRecordsFieldSpecified;
            }
            set {
                this.totalRecordsFieldSpecified = value;
            }
        }
        
        [XmlArrayItemAttribute("record", IsNullable=false)]
        public Record[] recordList {
            get {
                return this.recordListField;
            }
            set {
                this.recordListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class CustomizationType {
        
        private GetCustomizationType getCustomizationTypeField;
        
        private bool getCustomizationTypeFieldSpecified;
        
        [XmlAttributeAttribute()]
        public GetCustomizationType getCustomizationType {
            get {
                return this.getCustomizationTypeField;
            }
            set {
                this.getCustomizationTypeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool getCustomizationTypeSpecified {
            get {
                return this.getCustomizationTypeFieldSpecified;
            }
            set {
                this.getCustomizationTypeFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class GetSavedSearchResult {
        
        private Status statusField;
        
        private int totalRecordsField;
        
        private bool totalRecordsFieldSpecified;
        
        private RecordRef[] recordRefListField;
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public int totalRecords {
            get {
                return this.totalRecordsField;
            }
            set {
                this.totalRecordsField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool totalRecordsSpecified {
            get {
                return this.totalRecordsFieldSpecified;
            }
            set {
                this.totalRecordsFieldSpecified = value;
            }
        }
        
        [XmlArrayItemAttribute("recordRef", IsNullable=false)]
        public RecordRef[] recordRefList {
            get {
                return this.recordRefListField;
            }
            set {
                this.recordRefListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class GetSavedSearchRecord {
        
        private SearchRecordType searchTypeField;
        
        private bool searchTypeFieldSpecified;
        
        [XmlAttributeAttribute()]
        public SearchRecordType searchType {
            get {
                return this.searchTypeField;
            }
            set {
                this.searchTypeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool searchTypeSpecified {
            get {
                return this.searchTypeFieldSpecified;
            }
            set {
                this.searchTypeFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class GetAllResult {
        
        private Status statusField;
        
        private int totalRecordsField;
        
        private bool totalRecordsFieldSpecified;
        
        private Record[] recordListField;
        
        public Status status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
            }
        }
        
        public int totalRecords {
            get {
                return this.totalRecordsField;
            }
            set {
                this.totalRecordsField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool totalRecordsSpecified {
            get {
                return this.totalRecordsFieldSpecified;
            }
            set {
                this.totalRecordsFieldSpecified = value;
            }
        }
        
        [XmlArrayItemAttribute("record", IsNullable=false)]
        public Record[] recordList {
            get {
                return this.recordListField;
            }
            set {
                this.recordListField = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class GetAllRecord {
        
        private GetAllRecordType recordTypeField;
        
        private bool recordTypeFieldSpecified;
        
        [XmlAttributeAttribute()]
        public GetAllRecordType recordType {
            get {
                return this.recordTypeField;
            }
            set {
                this.recordTypeField = value;
            }
        }
        
        [XmlIgnoreAttribute()]
        public bool recordTypeSpecified {
            get {
                return this.recordTypeFieldSpecified;
            }
            set {
                this.recordTypeFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchTextNumberField {
        
        private string searchValueField;
        
        private string searchValue2Field;
        
        private SearchTextNumberFieldOperator operatorField;
        
        private bool operatorFieldSpecified;
        
        public string searchValue {
            get {
                return this.searchValueField;
            }
            set {
                this.searchValueField = value;
            }
        }
        
        public string searchValue2 {
            get {
                return this.searchValue2Field;
            }
            set {
                this.searchValue2Field = value;
            }
        }

        [XmlAttributeAttribute()]
        public SearchTextNumberFieldOperator @operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool operatorSpecified {
            get {
                return this.operatorFieldSpecified;
            }
            set {
                this.operatorFieldSpecified = value;
            }
        }
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlIncludeAttribute(typeof(SearchLongCustomField))]
    [XmlIncludeAttribute(typeof(SearchEnumMultiSelectCustomField))]
    [XmlIncludeAttribute(typeof(SearchDateCustomField))]
    [XmlIncludeAttribute(typeof(SearchDoubleCustomField))]
    [XmlIncludeAttribute(typeof(SearchMultiSelectCustomField))]
    [XmlIncludeAttribute(typeof(SearchStringCustomField))]
    [XmlIncludeAttribute(typeof(SearchBooleanCustomField))]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public abstract class SearchCustomField {
    }

    [GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="urn:core_2008_2.platform.webservices.netsuite.com")]
    public class SearchEnumMultiSelectCustomField : SearchCustomField {
        
        private string[] searchValueField;
        
        private string internalIdField;
        
        private SearchEnumMultiSelectFieldOperator operatorField;
        
        private bool operatorFieldSpecified;
        
        [XmlElementAttribute("searchValue")]
        public string[] searchValue {
            get {
                return this.searchValueField;
            }
            set {
                this.searchValueField = value;
            }
        }
        
        [XmlAttributeAttribute()]
        public string internalId {
            get {
                return this.internalIdField;
            }
            set {
                this.internalIdField = value;
            }
        }

        [XmlAttributeAttribute()]
        public SearchEnumMultiSelectFieldOperator @operator {
            get {
                return this.operatorField;
            }
            set {
                this.operatorField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool operatorSpecified {
            get {
                return this.operatorFieldSpecified;
            }
            set {
                this.operatorFieldSpecified = value;
            }
        }
    }
}
