-- The database's extended properties (SQL Server's sys.extended_properties, which the EF provider's interceptor reads
-- here as hifis_extended_properties): HIFIS_DB_VERSION is the version of this database's schema, HIFIS.VERSION
-- HifisVersion.MaxDBVersion() "60.1.0". RegistrationBusinessRules (GetDBVersionShort, ValidateHIFISVersion) and
-- ReportsBusinessRules read it at fixed places: characters 12-13 the major number ("60"), from character 15 (five
-- characters, read as a number) the minor and patch ("1.000" = 1.0); hence the 12-character label and the padding.

CREATE TABLE IF NOT EXISTS hifis_extended_properties (
    name  text PRIMARY KEY,
    value text
);

INSERT INTO hifis_extended_properties (name, value)
VALUES ('HIFIS_DB_VERSION', 'DB version: 60.1.000')
ON CONFLICT (name) DO UPDATE SET value = EXCLUDED.value;
