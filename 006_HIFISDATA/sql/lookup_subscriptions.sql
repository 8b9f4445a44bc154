-- The subscription tables (<lookup table>_SP: which service providers use which value of a generic lookup table, in which order)
-- that LookupTablesBusinessRules reads and writes through raw SQL for every table listed in HIFIS_LookupTables.
-- HIFIS_HouseTypes_SP and HIFIS_SessionActivitiesTypes_SP are entities of the model (the C# names them); the others
-- exist only here, shaped like those two. Run after the model's tables exist.

CREATE TABLE IF NOT EXISTS hifis_grouproletypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_grouproletypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_casestatetypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_casestatetypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_bulletinprioritytypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_bulletinprioritytypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_clientracialidentitytypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_clientracialidentitytypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_gendertypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_gendertypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_georegiontypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_georegiontypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_mandatorymoduletypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_mandatorymoduletypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_moduletypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_moduletypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_orgattributetypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_orgattributetypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_peopleroletypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_peopleroletypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_pitgendertypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_pitgendertypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_spdat_assessmentcategorytypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_spdat_assessmentcategorytypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_spdat_assessmentperiodtypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_spdat_assessmentperiodtypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_spdat_commonplacetypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_spdat_commonplacetypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_spdat_healthcaretypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_spdat_healthcaretypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_spdat_prescreenperiodtypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_spdat_prescreenperiodtypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_vat_assessmentcategorytypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_vat_assessmentcategorytypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_vat_assessmentperiodtypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_vat_assessmentperiodtypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_vat_commonplacetypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_vat_commonplacetypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_vat_healthcaretypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_vat_healthcaretypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_vat_historyofhousingtypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_vat_historyofhousingtypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

CREATE TABLE IF NOT EXISTS hifis_vat_prescreenperiodtypes_sp (
    lookupid smallint NOT NULL REFERENCES hifis_vat_prescreenperiodtypes (id) ON DELETE CASCADE,
    orgid    integer  NOT NULL,
    sequence smallint NULL,
    PRIMARY KEY (lookupid, orgid)
);

