using HIFIS.CONTRACTS.WCFContracts.DataContracts;
using HIFIS.ENUMS;
using HIFIS.ENUMS.CommonClasses;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace HIFIS.DOMAIN.Classes
{
    /// <summary>
    /// Helper class to handle a WCF Data Contract Class's MetadataTypeAttribute's associated metadata class properties
    /// </summary>
    public static class DataObjectValidator
    {
        /// <summary>
        /// Holds the types whose metadata provider is already registered. TryAdd is atomic, so even
        /// under concurrent calls each type is registered once.
        /// </summary>
        private static readonly ConcurrentDictionary<Type, bool> RegisteredTypes = new ConcurrentDictionary<Type, bool>();
        /// <summary>
        /// Validate the specified pDataObject against it's MetadataTypeAttribute's associated metadata class properties
        /// </summary>
        /// <param name="pDataObject">WCF DataContract to validate</param>
        /// <param name="errors">Any validation errors that are found</param>
        /// <returns>Boolean - True of False depending on whether supplied pDataObject survived validation</returns>
        public static bool TryValidate<T>(T pDataObject, ref WCFValidationResult errors)
        {
            // GetType uses the runtime type, so a derived instance is validated against its own
            // attributes. A null pDataObject throws here.
            var attributes = pDataObject.GetType().GetCustomAttributes(typeof(MetadataTypeAttribute), true);
            var associatedType = attributes.OfType<MetadataTypeAttribute>().ToArray();

            // Registration happens only on the first call for a type that carries
            // MetadataTypeAttribute. Types without it are never recorded.
            if ( associatedType.Length > 0 && RegisteredTypes.TryAdd(pDataObject.GetType(), true) )
            {
                var metaAttribute = associatedType.FirstOrDefault();
                // After this, Validator reads the attributes declared on the metadata class as if
                // they were on the contract type.
                TypeDescriptor.AddProviderTransparent( new AssociatedMetadataTypeTypeDescriptionProvider(pDataObject.GetType(), metaAttribute.MetadataClassType), pDataObject.GetType() );
            }

            ValidationContext context = new ValidationContext(pDataObject, serviceProvider: null, items: null);
            List<ValidationResult> errorResults = new List<ValidationResult>();
            // validateAllProperties makes every validation attribute run, not just Required.
            if ( Validator.TryValidateObject(pDataObject, context, errorResults, validateAllProperties : true))
            {                
                return true;
            }else{

                List<string> ValidationErrors = new List<string>();

                foreach( ValidationResult res in errorResults )
                {
                    ValidationErrors.Add(res.ErrorMessage);
                }

                // errors.ValidationMessages must already exist. Messages are appended to anything
                // already there, not replacing it.
                errors.ValidationResultCode = ValidationResultCode.DataErrors;
                errors.ValidationMessages.AddRange(ValidationErrors);

                return false;
            }
        }
    }
}
