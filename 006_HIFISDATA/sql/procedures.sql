-- The stored procedures of the HIFIS database, written as PostgreSQL functions: the program calls them through the
-- function imports of HIFISEntities (HIFISEntities.Functions.cs) and raw SQL, whose "EXEC [dbo].[sp_X] a, b" the EF
-- provider's interceptor sends as "SELECT * FROM sp_x(a, b)". Parameters come in the callers' order and types.
-- Run after the model's tables exist; the views they read (views.sql) are created later, which PL/pgSQL allows.
-- Changes of client state, housing status and chronicity are written to HIFIS_ClientHistoryChanges (field types 9, 17
-- and 18 of ClientHistoryFieldTypes) by user 1 (the administrator) when those field types exist.

-- sp_CheckClientState(clientID or NULL for all): recomputes ClientStateTypeID (ClientStateTypes): deceased (2) when a
-- date of death is known; archived (4) and deceased clients stay so; otherwise active (1) when the client was created,
-- had a service or a call/visit, or is in an open shelter stay within the cluster's InactivityThreshold days (a
-- threshold of 0 never inactivates), else inactive (3). The anonymous client (1) is left alone.
CREATE OR REPLACE FUNCTION sp_checkclientstate(p_clientid integer)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    WITH state AS (
        SELECT c.clientid,
               CASE WHEN c.dateofdeath IS NOT NULL THEN 2
                    WHEN c.clientstatetypeid IN (2, 4) THEN c.clientstatetypeid
                    WHEN COALESCE(cl.inactivitythreshold, 0) <= 0 THEN 1
                    WHEN GREATEST(c.createddate, act.lastactivity) >= localtimestamp - make_interval(days => cl.inactivitythreshold) THEN 1
                    ELSE 3 END::smallint AS newstate
        FROM hifis_clients c
        JOIN hifis_people p ON p.personid = c.personid
        LEFT JOIN hifis_cluster cl ON cl.clusterid = p.clusterid
        LEFT JOIN LATERAL (
            SELECT max(a.at) AS lastactivity
            FROM (SELECT GREATEST(s.datestart, s.dateend, CASE WHEN EXISTS (SELECT 1 FROM hifis_stays st
                                                                            WHERE st.serviceid = s.serviceid AND st.dateend IS NULL)
                                                               THEN localtimestamp END) AS at
                  FROM hifis_client_services cs
                  JOIN hifis_services s ON s.serviceid = cs.serviceid
                  WHERE cs.clientid = c.clientid
                  UNION ALL
                  SELECT e.eventdatetime FROM hifis_client_contacteventtypes e WHERE e.clientid = c.clientid) a) act ON true
        WHERE c.clientid <> 1 AND (p_clientid IS NULL OR c.clientid = p_clientid)
    ), changed AS (
        UPDATE hifis_clients c
        SET clientstatetypeid = s.newstate
        FROM state s
        WHERE c.clientid = s.clientid AND c.clientstatetypeid <> s.newstate
        RETURNING c.clientid, c.clientstatetypeid
    )
    INSERT INTO hifis_clienthistorychanges (clientid, dateofchange, fieldtypeid, value, createddate, createdby, lastupdateddate, lastupdatedby)
    SELECT ch.clientid, localtimestamp, 9, ch.clientstatetypeid::text, localtimestamp, 1, localtimestamp, 1
    FROM changed ch
    WHERE EXISTS (SELECT 1 FROM hifis_clienthistory_fieldtypes f WHERE f.id = 9);
END $$;

-- sp_UpdateClientHousingStatus(clientID or NULL for all, active): recomputes ClientHousingStatusTypeID
-- (ClientHousingStatusTypes) from the client's housing history, as Helper.GetHousingStatusType maps a house type
-- through the Reaching Home continuum: the current housing history row (started, not ended) gives homeless (2),
-- transitional (5), housed (1) or public institution (8); without one, an open shelter stay gives homeless; without
-- either, unless active (ClientBusinessRules.UpdateClientHousingActive passes true, UpdateClientHousingHistorical and
-- Helper.UpdateClientHousingStatus false) the latest ended row gives its status (suspected homeless, 6, when it was
-- homeless), else unknown (4). Homeless and suspected homeless become their chronic forms (3, 7) for chronically
-- homeless clients.
CREATE OR REPLACE FUNCTION sp_updateclienthousingstatus(p_clientid integer, p_active boolean)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    WITH computed AS (
        SELECT c.clientid,
               c.ischronicallyhomelessyn,
               COALESCE(
                   (SELECT CASE hc.sequence WHEN 1 THEN 2 WHEN 2 THEN 5 WHEN 3 THEN 1 WHEN 4 THEN 8 END
                    FROM hifis_clients_houses ch
                    JOIN hifis_houses h ON h.houseid = ch.houseid
                    LEFT JOIN hifis_housetypecategories hc ON hc.housetypeid = h.housetypeid
                    WHERE ch.clientid = c.clientid AND ch.datestart <= localtimestamp
                      AND (ch.dateend IS NULL OR ch.dateend >= localtimestamp)
                    ORDER BY ch.datestart DESC
                    LIMIT 1),
                   CASE WHEN EXISTS (SELECT 1 FROM hifis_client_services cs
                                     JOIN hifis_stays st ON st.serviceid = cs.serviceid
                                     WHERE cs.clientid = c.clientid AND st.dateend IS NULL AND st.datestart <= localtimestamp)
                        THEN 2 END,
                   CASE WHEN NOT p_active THEN
                       (SELECT CASE hc.sequence WHEN 1 THEN 6 WHEN 2 THEN 5 WHEN 3 THEN 1 WHEN 4 THEN 8 END
                        FROM hifis_clients_houses ch
                        JOIN hifis_houses h ON h.houseid = ch.houseid
                        LEFT JOIN hifis_housetypecategories hc ON hc.housetypeid = h.housetypeid
                        WHERE ch.clientid = c.clientid AND ch.dateend < localtimestamp
                        ORDER BY ch.dateend DESC
                        LIMIT 1) END,
                   4) AS status
        FROM hifis_clients c
        WHERE c.clientid <> 1 AND (p_clientid IS NULL OR c.clientid = p_clientid)
    ), status AS (
        SELECT clientid,
               (CASE WHEN ischronicallyhomelessyn = 'Y' AND status = 2 THEN 3
                     WHEN ischronicallyhomelessyn = 'Y' AND status = 6 THEN 7
                     ELSE status END)::smallint AS newstatus
        FROM computed
    ), changed AS (
        UPDATE hifis_clients c
        SET clienthousingstatustypeid = s.newstatus
        FROM status s
        WHERE c.clientid = s.clientid AND c.clienthousingstatustypeid <> s.newstatus
        RETURNING c.clientid, c.clienthousingstatustypeid
    )
    INSERT INTO hifis_clienthistorychanges (clientid, dateofchange, fieldtypeid, value, createddate, createdby, lastupdateddate, lastupdatedby)
    SELECT ch.clientid, localtimestamp, 17, ch.clienthousingstatustypeid::text, localtimestamp, 1, localtimestamp, 1
    FROM changed ch
    WHERE EXISTS (SELECT 1 FROM hifis_clienthistory_fieldtypes f WHERE f.id = 17);
END $$;

-- sp_UpdateClientChronicityStatus(clientID or NULL for all, isDaily): recomputes IsChronicallyHomelessYN from the
-- client's homeless days (shelter stays and homeless housing history, see hifis_homelessness): chronically homeless
-- with at least 180 homeless days in the past year or 270 in the past three years (the ClientListByNameInfo contract's
-- definition), and moves the housing status between homeless (2) / chronically homeless (3) and suspected homeless (6)
-- / suspected chronically homeless (7) to match. The daily run (isDaily) looks at active and inactive clients only.
CREATE OR REPLACE FUNCTION sp_updateclientchronicitystatus(p_clientid integer, p_isdaily boolean)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    WITH computed AS (
        SELECT c.clientid,
               c.ischronicallyhomelessyn AS oldyn,
               c.clienthousingstatustypeid AS oldstatus,
               CASE WHEN hl.days365 >= 180 OR hl.days1095 >= 270 THEN 'Y' ELSE 'N' END AS yn
        FROM hifis_clients c
        CROSS JOIN LATERAL hifis_homelessness(c.clientid) hl
        WHERE c.clientid <> 1 AND (p_clientid IS NULL OR c.clientid = p_clientid)
          AND (NOT COALESCE(p_isdaily, false) OR c.clientstatetypeid IN (1, 3))
    ), target AS (
        SELECT clientid, oldyn, oldstatus, yn,
               (CASE WHEN yn = 'Y' AND oldstatus = 2 THEN 3
                     WHEN yn = 'Y' AND oldstatus = 6 THEN 7
                     WHEN yn = 'N' AND oldstatus = 3 THEN 2
                     WHEN yn = 'N' AND oldstatus = 7 THEN 6
                     ELSE oldstatus END)::smallint AS newstatus
        FROM computed
    ), changed AS (
        UPDATE hifis_clients c
        SET ischronicallyhomelessyn = t.yn, clienthousingstatustypeid = t.newstatus
        FROM target t
        WHERE c.clientid = t.clientid AND (t.oldyn IS DISTINCT FROM t.yn OR t.oldstatus <> t.newstatus)
        RETURNING c.clientid, t.oldyn, t.yn, t.oldstatus, t.newstatus
    )
    INSERT INTO hifis_clienthistorychanges (clientid, dateofchange, fieldtypeid, value, createddate, createdby, lastupdateddate, lastupdatedby)
    SELECT ch.clientid, localtimestamp, f.id, CASE f.id WHEN 18 THEN ch.yn ELSE ch.newstatus::text END, localtimestamp, 1, localtimestamp, 1
    FROM changed ch
    JOIN hifis_clienthistory_fieldtypes f ON (f.id = 18 AND ch.oldyn IS DISTINCT FROM ch.yn) OR (f.id = 17 AND ch.oldstatus <> ch.newstatus);
END $$;

-- sp_MergeClient(fromClientID, toClientID, userID, language 'E'/'F'): merges a duplicate client into another, as
-- SupportBusinessRules.Merge does in C#: every row of the first client moves to the second (every column that holds
-- its client ID: the foreign keys to HIFIS_Clients and the ClientID / PrimaryClientID / GroupHeadClientID columns;
-- then every column that holds its person ID), a row that would repeat one the second client already has under a
-- primary key or unique constraint (or a family the second is already in) is dropped instead; the second client's and
-- person's empty vitals take the first's values; a comment on the second client records the merge; the first client
-- is deactivated (archived, hidden, person inactive) and the second's state, housing and chronicity are recomputed.
CREATE OR REPLACE FUNCTION sp_mergeclient(p_fromclientid integer, p_toclientid integer, p_userid integer, p_language text)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_fromperson integer;
    v_toperson integer;
    v_fromname text;
    v_toname text;
    r record;
    k record;
    v_match text;
BEGIN
    SELECT c.personid, p.lastname || ', ' || p.firstname INTO v_fromperson, v_fromname
    FROM hifis_clients c JOIN hifis_people p ON p.personid = c.personid WHERE c.clientid = p_fromclientid;
    SELECT c.personid, p.lastname || ', ' || p.firstname INTO v_toperson, v_toname
    FROM hifis_clients c JOIN hifis_people p ON p.personid = c.personid WHERE c.clientid = p_toclientid;
    IF v_fromperson IS NULL OR v_toperson IS NULL OR p_fromclientid = p_toclientid THEN
        RAISE EXCEPTION 'sp_MergeClient: clients % and % cannot be merged', p_fromclientid, p_toclientid;
    END IF;

    -- a family the second client is already in keeps the second's membership (made head if the first was head)
    UPDATE hifis_people_groups t SET groupheadyn = 'Y', grouproletypeid = 2
    FROM hifis_people_groups f
    WHERE f.personid = v_fromperson AND t.personid = v_toperson AND t.groupid = f.groupid AND f.groupheadyn = 'Y';
    DELETE FROM hifis_people_groups f
    WHERE f.personid = v_fromperson
      AND EXISTS (SELECT 1 FROM hifis_people_groups t WHERE t.personid = v_toperson AND t.groupid = f.groupid);

    FOR r IN
        SELECT DISTINCT col.table_name, col.column_name, kind.isclient
        FROM information_schema.columns col
        JOIN information_schema.tables tab ON tab.table_schema = col.table_schema AND tab.table_name = col.table_name
                                          AND tab.table_type = 'BASE TABLE'
        CROSS JOIN LATERAL (
            SELECT true AS isclient
            WHERE col.column_name IN ('clientid', 'primaryclientid', 'groupheadclientid')
               OR EXISTS (SELECT 1 FROM pg_constraint fk
                          JOIN pg_attribute a ON a.attrelid = fk.conrelid AND a.attnum = ANY (fk.conkey)
                          WHERE fk.contype = 'f' AND fk.confrelid = 'hifis_clients'::regclass
                            AND fk.conrelid = to_regclass(quote_ident(col.table_name)) AND a.attname = col.column_name)
            UNION ALL
            SELECT false
            WHERE col.column_name = 'personid'
               OR EXISTS (SELECT 1 FROM pg_constraint fk
                          JOIN pg_attribute a ON a.attrelid = fk.conrelid AND a.attnum = ANY (fk.conkey)
                          WHERE fk.contype = 'f' AND fk.confrelid = 'hifis_people'::regclass
                            AND fk.conrelid = to_regclass(quote_ident(col.table_name)) AND a.attname = col.column_name)) kind
        WHERE col.table_schema = 'public' AND col.table_name LIKE 'hifis\_%'
          AND col.table_name NOT IN ('hifis_clients', 'hifis_people')
        ORDER BY kind.isclient DESC, col.table_name, col.column_name
    LOOP
        -- drop the first's rows that would repeat a key of the second's
        FOR k IN
            SELECT array_agg(a.attname) FILTER (WHERE a.attname <> r.column_name) AS others
            FROM pg_constraint uk
            JOIN pg_attribute a ON a.attrelid = uk.conrelid AND a.attnum = ANY (uk.conkey)
            WHERE uk.conrelid = to_regclass(quote_ident(r.table_name)) AND uk.contype IN ('p', 'u')
            GROUP BY uk.oid
            HAVING bool_or(a.attname = r.column_name)
        LOOP
            SELECT COALESCE(string_agg(format(' AND t.%1$I IS NOT DISTINCT FROM f.%1$I', o), ''), '') INTO v_match
            FROM unnest(COALESCE(k.others, '{}'::name[])) o;
            EXECUTE format('DELETE FROM %1$I f WHERE f.%2$I = $1 AND EXISTS (SELECT 1 FROM %1$I t WHERE t.%2$I = $2%3$s)',
                           r.table_name, r.column_name, v_match)
            USING CASE WHEN r.isclient THEN p_fromclientid ELSE v_fromperson END,
                  CASE WHEN r.isclient THEN p_toclientid ELSE v_toperson END;
        END LOOP;
        EXECUTE format('UPDATE %I SET %I = $2 WHERE %I = $1', r.table_name, r.column_name, r.column_name)
        USING CASE WHEN r.isclient THEN p_fromclientid ELSE v_fromperson END,
              CASE WHEN r.isclient THEN p_toclientid ELSE v_toperson END;
    END LOOP;

    -- the second's empty vitals take the first's
    UPDATE hifis_clients t
    SET filenumber = COALESCE(t.filenumber, f.filenumber),
        dateofdeath = COALESCE(t.dateofdeath, f.dateofdeath),
        deathdateaproxyn = COALESCE(t.deathdateaproxyn, f.deathdateaproxyn),
        causeofdeathid = COALESCE(t.causeofdeathid, f.causeofdeathid),
        disabilityyn = COALESCE(t.disabilityyn, f.disabilityyn),
        medicalertyn = COALESCE(t.medicalertyn, f.medicalertyn),
        infoverifiedyn = COALESCE(t.infoverifiedyn, f.infoverifiedyn),
        aboriginalindicatorid = COALESCE(t.aboriginalindicatorid, f.aboriginalindicatorid),
        citizenshiptypeid = COALESCE(t.citizenshiptypeid, f.citizenshiptypeid),
        veteranstateid = COALESCE(t.veteranstateid, f.veteranstateid),
        countryofbirth = COALESCE(t.countryofbirth, f.countryofbirth),
        provinceofbirth = COALESCE(t.provinceofbirth, f.provinceofbirth),
        provincefreetext = COALESCE(t.provincefreetext, f.provincefreetext),
        cityofbirth = COALESCE(t.cityofbirth, f.cityofbirth),
        cityfreetext = COALESCE(t.cityfreetext, f.cityfreetext),
        haircolortypeid = COALESCE(t.haircolortypeid, f.haircolortypeid),
        eyecolortypeid = COALESCE(t.eyecolortypeid, f.eyecolortypeid),
        clientheight = COALESCE(t.clientheight, f.clientheight),
        clientweight = COALESCE(t.clientweight, f.clientweight),
        additionalattributes = COALESCE(t.additionalattributes, f.additionalattributes),
        createddate = LEAST(t.createddate, f.createddate),
        lastupdateddate = localtimestamp
    FROM hifis_clients f
    WHERE t.clientid = p_toclientid AND f.clientid = p_fromclientid;

    UPDATE hifis_people t
    SET middlename = COALESCE(t.middlename, f.middlename),
        aka1 = COALESCE(t.aka1, f.aka1),
        aka2 = COALESCE(t.aka2, f.aka2),
        dob = COALESCE(t.dob, f.dob),
        dobdatefirmyn = COALESCE(t.dobdatefirmyn, f.dobdatefirmyn),
        currentage = COALESCE(t.currentage, f.currentage),
        georegiontypeid = COALESCE(t.georegiontypeid, f.georegiontypeid),
        lastupdatedby = COALESCE(p_userid, t.lastupdatedby),
        lastupdateddate = localtimestamp
    FROM hifis_people f
    WHERE t.personid = v_toperson AND f.personid = v_fromperson;

    INSERT INTO hifis_comments (clientid, commenttypeid, subject, commentbody, datecreated, shareyn, editableyn,
                                createdby, createddate, lastupdatedby, lastupdateddate)
    VALUES (p_toclientid, 1,
            CASE WHEN upper(p_language) = 'F' THEN 'Fusion' ELSE 'Merge' END,
            CASE WHEN upper(p_language) = 'F'
                 THEN format('Le client %s (ID %s) a été fusionné avec le client %s (ID %s).', v_fromname, p_fromclientid, v_toname, p_toclientid)
                 ELSE format('Client %s (ID %s) was merged into client %s (ID %s).', v_fromname, p_fromclientid, v_toname, p_toclientid) END,
            localtimestamp, 'Y', 'N', COALESCE(p_userid, 1), localtimestamp, COALESCE(p_userid, 1), localtimestamp);

    UPDATE hifis_clients SET clientstatetypeid = 4, isstealthyn = 'Y', lastupdateddate = localtimestamp
    WHERE clientid = p_fromclientid;
    UPDATE hifis_people SET activeyn = 'N', lastupdatedby = COALESCE(p_userid, lastupdatedby), lastupdateddate = localtimestamp
    WHERE personid = v_fromperson;

    PERFORM sp_checkclientstate(p_toclientid);
    PERFORM sp_updateclienthousingstatus(p_toclientid, false);
    PERFORM sp_updateclientchronicitystatus(p_toclientid, false);
END $$;

-- sp_GenerateExportData(userID, NULL for the automatic export): fills the EXPORT_* tables, which
-- DataExportBusinessRules reads into the NHIS export, from the live tables, stepping EXPORT_ExportProgress through
-- ExportStatus 22-30, and records a successful data generation (HIFIS_DataExports, ExportTypeID 3 CURRENT_SNAPSHOT).
--   Organizations: every organization, its service provider type, first service offered, city and bed counts (active
--   beds in active rooms, in service, as OnChangeToBedCount counts them; regular / overflow).
--   Bed count history: each HIFIS_BedCountHistory row as a regular row (BedCount) and an overflow row (Overflow).
--   Clients: every client with a date of birth, and the anonymous client 1, whose person is not deactivated; family
--   head and role from the current family.
--   Stays: each stay of each exported client of the stay's service; family head = the service's primary client when
--   that is someone else; aboriginal / citizenship as they were at the start (client history changes, else current).
--   Turnaways: each turnaway for its primary client (the anonymous client 1 for anonymous people) and the other clients
--   turned away with them; age, gender and observations from the anonymous person's record.
--   Indicators (Type): 1 housing history (TypeID house type), 2 racial identity, 3 income type, 4 health issue type,
--   5 contributing factor type, 6 education level type.
--   Custom lookups (Type): the site's own values (owned by an organization or rolling up to another value) of the house
--   types (1), racial identity types (2) and gender types (8, the clients' Gender).
CREATE OR REPLACE FUNCTION sp_generateexportdata(p_userid integer)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_start timestamp := clock_timestamp()::timestamp;
BEGIN
    UPDATE export_exportprogress SET progressstatus = 22;
    TRUNCATE export_bedcounthistory, export_indicators, export_stays, export_turnaways, export_clients,
             export_organizations, export_customlookups RESTART IDENTITY;

    UPDATE export_exportprogress SET progressstatus = 23;
    INSERT INTO export_organizations (id, name, bedtype, providertype, serviceofferedtype, cityname, regularbedcount, overflowbedcount)
    SELECT o.organizationid, o.name, NULL, o.serviceprovidertypeid,
           (SELECT min(so.servicesofferedtypeid) FROM hifis_organization_servicesoffered so WHERE so.organizationid = o.organizationid),
           ct.namee, beds.regular, beds.overflow
    FROM hifis_organizations o
    LEFT JOIN hifis_addresses a ON a.addressid = o.addressid
    LEFT JOIN hifis_citytypes ct ON ct.citytypeid = a.cityid
    CROSS JOIN LATERAL (
        SELECT (count(*) FILTER (WHERE upper(COALESCE(b.overflowyn, 'N')) <> 'Y'))::integer AS regular,
               (count(*) FILTER (WHERE upper(b.overflowyn) = 'Y'))::integer AS overflow
        FROM hifis_beds b
        JOIN hifis_rooms r ON r.roomid = b.roomid
        WHERE r.organizationid = o.organizationid AND upper(r.activeyn) = 'Y' AND upper(b.activeyn) = 'Y'
          AND b.bedstatustypeid IN (1, 5, 6, 7)) beds;

    UPDATE export_exportprogress SET progressstatus = 30;
    INSERT INTO export_bedcounthistory (organizationid, bedcount, overflow, modifieddatetime, activeyn)
    SELECT h.organizationid, x.n, x.overflow, h.modifieddatetime, h.activeyn
    FROM hifis_bedcounthistory h
    JOIN export_organizations eo ON eo.id = h.organizationid
    CROSS JOIN LATERAL (VALUES (h.bedcount, false, 1), (h.overflow, true, 2)) x(n, overflow, part)
    ORDER BY h.id, x.part;

    UPDATE export_exportprogress SET progressstatus = 24;
    INSERT INTO export_clients (id, lastname, firstname, familyheadid, gender, dateofbirth, aboriginalindicator,
                                citizenshipstatus, veteranindicator, countryofbirth, familyroletype)
    SELECT c.clientid, p.lastname, p.firstname, fam.headclientid, p.gendertypeid, p.dob, c.aboriginalindicatorid,
           c.citizenshiptypeid, c.veteranstateid, c.countryofbirth, fam.grouproletypeid
    FROM hifis_clients c
    JOIN hifis_people p ON p.personid = c.personid
    LEFT JOIN LATERAL (
        SELECT COALESCE(g.groupheadclientid, (SELECT min(hc.clientid) FROM hifis_clients hc WHERE hc.personid = g.groupheadpersonid)) AS headclientid,
               pg.grouproletypeid
        FROM hifis_people_groups pg
        JOIN hifis_groups g ON g.groupid = pg.groupid AND g.grouptypeid = 1
        WHERE pg.personid = c.personid AND (pg.dateend IS NULL OR pg.dateend > localtimestamp)
          AND (g.dateend IS NULL OR g.dateend > localtimestamp)
        ORDER BY pg.datestart DESC NULLS LAST
        LIMIT 1) fam ON true
    WHERE (p.dob IS NOT NULL OR c.clientid = 1) AND p.activeyn IS DISTINCT FROM 'N';

    UPDATE export_exportprogress SET progressstatus = 25;
    INSERT INTO export_stays (clientid, organizationid, startdate, enddate, reasonforservice, reasonfordischarge,
                              familyheadclientid, familyroleid, historicalaboriginalindicator, historicalcitizenshipstatus)
    SELECT cs.clientid, s.organizationid, st.datestart, st.dateend, s.reasonforservicetypeid, st.reasonfordischargeid,
           NULLIF(pc.clientid, cs.clientid),
           (SELECT pg.grouproletypeid
            FROM hifis_people_groups pg
            JOIN hifis_groups g ON g.groupid = pg.groupid AND g.grouptypeid = 1
            WHERE pg.personid = c.personid AND (pg.datestart IS NULL OR pg.datestart <= st.datestart)
              AND (pg.dateend IS NULL OR pg.dateend > st.datestart)
            ORDER BY pg.datestart DESC NULLS LAST
            LIMIT 1),
           COALESCE((SELECT CASE WHEN h.value ~ '^[0-9]+$' THEN h.value::integer END
                     FROM hifis_clienthistorychanges h
                     WHERE h.clientid = cs.clientid AND h.fieldtypeid = 7 AND h.dateofchange <= st.datestart
                     ORDER BY h.dateofchange DESC LIMIT 1), c.aboriginalindicatorid),
           COALESCE((SELECT CASE WHEN h.value ~ '^[0-9]+$' THEN h.value::integer END
                     FROM hifis_clienthistorychanges h
                     WHERE h.clientid = cs.clientid AND h.fieldtypeid = 6 AND h.dateofchange <= st.datestart
                     ORDER BY h.dateofchange DESC LIMIT 1), c.citizenshiptypeid)
    FROM hifis_stays st
    JOIN hifis_services s ON s.serviceid = st.serviceid
    JOIN hifis_client_services cs ON cs.serviceid = s.serviceid
    JOIN export_clients ec ON ec.id = cs.clientid
    JOIN hifis_clients c ON c.clientid = cs.clientid
    LEFT JOIN LATERAL (
        SELECT x.clientid FROM hifis_client_services x WHERE x.serviceid = s.serviceid
        ORDER BY (x.primaryclientyn = 'Y') DESC, x.clientid LIMIT 1) pc ON true
    ORDER BY st.stayid, cs.clientid;

    UPDATE export_exportprogress SET progressstatus = 26;
    INSERT INTO export_turnaways (clientid, organizationid, date, reasonforturnaway, agecategory, gender,
                                  observedaboriginal, observeddisability)
    SELECT x.clientid, s.organizationid, t.effectivedateandtime, t.reasonsforturnawaytypeid, an.agecategorytypeid,
           COALESCE(an.gendertypeid, p.gendertypeid), upper(an.presumedaboriginalyn) = 'Y', upper(an.observeddisability) = 'Y'
    FROM hifis_turnaways t
    JOIN hifis_services s ON s.serviceid = t.serviceid
    CROSS JOIN LATERAL (
        SELECT COALESCE(t.primaryclientid, 1) AS clientid
        UNION
        SELECT ct.clientid FROM hifis_clients_turnaways ct WHERE ct.turnawayid = t.turnawayid) x
    JOIN export_clients ec ON ec.id = x.clientid
    LEFT JOIN hifis_anonymous an ON an.anonymousid = t.anonymousid
    LEFT JOIN hifis_clients c ON c.clientid = x.clientid
    LEFT JOIN hifis_people p ON p.personid = c.personid
    ORDER BY t.turnawayid, x.clientid;

    UPDATE export_exportprogress SET progressstatus = 27;
    INSERT INTO export_indicators (clientid, type, typeid, startdate, enddate)
    SELECT i.clientid, i.type, i.typeid, i.startdate, i.enddate
    FROM (SELECT ch.clientid, 1 AS type, h.housetypeid::integer AS typeid, ch.datestart AS startdate, ch.dateend AS enddate
          FROM hifis_clients_houses ch JOIN hifis_houses h ON h.houseid = ch.houseid
          UNION ALL
          SELECT ri.clientid, 2, ri.clientracialidentitytypeid, ri.datestart, NULL FROM hifis_client_racialidentities ri
          UNION ALL
          SELECT ci.clientid, 3, ci.incometypeid, ci.datestart, ci.dateend FROM hifis_clientincomes ci
          UNION ALL
          SELECT hi.clientid, 4, hi.healthissuetypeid, hi.datefrom, hi.dateto FROM hifis_healthissues hi
          UNION ALL
          SELECT cf.clientid, 5, cf.contributingtypeid, cf.datestart, cf.dateend FROM hifis_client_contributingfactor cf
          UNION ALL
          SELECT el.clientid, 6, el.educationleveltypeid, el.datestart, el.dateend FROM hifis_clienteducationlevels el) i
    JOIN export_clients ec ON ec.id = i.clientid
    ORDER BY i.clientid, i.type, i.startdate;

    UPDATE export_exportprogress SET progressstatus = 28;
    INSERT INTO export_customlookups (type, typeid, rolluptypeid, nameenglish, namefrench)
    SELECT l.type, l.id, l.rollupid, l.namee, l.namef
    FROM (SELECT 1 AS type, id::integer, rollupid, namee, namef, ownerorgid FROM hifis_housetypes
          UNION ALL
          SELECT 2, id, rollupid, namee, namef, ownerorgid FROM hifis_clientracialidentitytypes
          UNION ALL
          SELECT 8, id, rollupid, namee, namef, ownerorgid FROM hifis_gendertypes) l
    WHERE l.ownerorgid IS NOT NULL OR l.rollupid IS NOT NULL
    ORDER BY l.type, l.id;

    UPDATE export_exportprogress SET progressstatus = 29;
    INSERT INTO hifis_dataexports (initiatedby, autoexportyn, exporttypeid, exportdatetimestart, exportdatetimeend,
                                   lastexportprogress, successyn, createdby, createddate, lastupdatedby, lastupdateddate)
    VALUES (p_userid, CASE WHEN p_userid IS NULL THEN 'Y' ELSE 'N' END, 3, v_start, clock_timestamp()::timestamp,
            29, 'Y', p_userid, localtimestamp, p_userid, localtimestamp);
END $$;

-- sp_FactoryResetHIFISTables(): empties the client data (RegistrationBusinessRules.FactoryReset, after the site's
-- registration was removed from NHIS): every table holding rows of clients (a ClientID / PrimaryClientID column),
-- services and what hangs on them, families and other groups, conflicts, incidents, comments, appointments, the audit
-- log, the export tables and the export history; then every client but the anonymous client 1, and the people who were
-- those clients (their person rows elsewhere first) unless they are users. Lookups, organizations, rooms, beds,
-- housing units, users and settings stay.
CREATE OR REPLACE FUNCTION sp_factoryresethifistables()
RETURNS void LANGUAGE plpgsql SET client_min_messages = warning AS $$
DECLARE
    v_tables text;
    v_people integer[];
    v_person integer;
    r record;
BEGIN
    SELECT array_agg(c.personid) INTO v_people
    FROM hifis_clients c
    WHERE c.clientid <> 1
      AND NOT EXISTS (SELECT 1 FROM hifis_clients a WHERE a.clientid = 1 AND a.personid = c.personid)
      AND NOT EXISTS (SELECT 1 FROM hifis_userprofiles u WHERE u.personid = c.personid);

    SELECT string_agg(DISTINCT quote_ident(t.table_name), ', ') INTO v_tables
    FROM information_schema.tables t
    WHERE t.table_schema = 'public' AND t.table_type = 'BASE TABLE'
      AND (t.table_name IN ('hifis_services', 'hifis_groups', 'hifis_conflicts', 'hifis_incidents', 'hifis_comments',
                            'hifis_appointments', 'hifis_auditlog', 'hifis_dataexports', 'export_exportprogress',
                            'export_bedcounthistory', 'export_indicators', 'export_stays', 'export_turnaways',
                            'export_clients', 'export_organizations', 'export_customlookups')
           OR (t.table_name LIKE 'hifis\_%' AND t.table_name <> 'hifis_clients'
               AND EXISTS (SELECT 1 FROM information_schema.columns col
                           WHERE col.table_schema = 'public' AND col.table_name = t.table_name
                             AND col.column_name IN ('clientid', 'primaryclientid'))));
    EXECUTE 'TRUNCATE ' || v_tables || ' RESTART IDENTITY CASCADE';

    DELETE FROM hifis_clients WHERE clientid <> 1;

    IF v_people IS NOT NULL THEN
        FOR r IN
            SELECT col.table_name
            FROM information_schema.columns col
            JOIN information_schema.tables t ON t.table_schema = col.table_schema AND t.table_name = col.table_name
                                            AND t.table_type = 'BASE TABLE'
            WHERE col.table_schema = 'public' AND col.column_name = 'personid' AND col.table_name LIKE 'hifis\_%'
              AND col.table_name NOT IN ('hifis_people', 'hifis_clients', 'hifis_userprofiles')
        LOOP
            EXECUTE format('DELETE FROM %I WHERE personid = ANY ($1)', r.table_name) USING v_people;
        END LOOP;
        FOREACH v_person IN ARRAY v_people LOOP
            BEGIN
                DELETE FROM hifis_people WHERE personid = v_person;
            EXCEPTION WHEN foreign_key_violation THEN
                NULL; -- still a contact of something that stays (a landlord, a place's contact, ...)
            END;
        END LOOP;
    END IF;
END $$;

-- sp_UpdateBedActiveStatus(bedID or NULL for all, date or NULL for today): applies scheduled bed status changes: a bed
-- created or changed with a future EffectiveDate waits inactive (ActiveYN 'N') until that day; on the day (the date
-- given, today by default) it becomes active, as OrganizationBusinessRules.UpdateAllBedsActiveStatus expects of the
-- beds it finds inactive with today's EffectiveDate.
CREATE OR REPLACE FUNCTION sp_updatebedactivestatus(p_bedid integer, p_date timestamp)
RETURNS void LANGUAGE plpgsql AS $$
BEGIN
    UPDATE hifis_beds
    SET activeyn = 'Y', lastupdateddate = localtimestamp
    WHERE upper(activeyn) = 'N'
      AND effectivedate::date = COALESCE(p_date, localtimestamp)::date
      AND (p_bedid IS NULL OR bedid = p_bedid);
END $$;

-- CopyLookupsForNewOrganizationID(new organization, organization to copy from): gives a new organization the lookup
-- subscriptions (the <lookup table>_SP rows of every table listed in HIFIS_LookupTables and not excluded) of another
-- one, as LookupTablesBusinessRules.CopyLookupSubscriptionsFromServiceProvider does; without an organization to copy
-- from, it subscribes the new one to every active value of each table that no organization owns.
CREATE OR REPLACE FUNCTION copylookupsforneworganizationid(p_organizationid integer, p_copyfromorganizationid integer)
RETURNS void LANGUAGE plpgsql AS $$
DECLARE
    v_table text;
    v_condition text;
BEGIN
    FOR v_table IN
        SELECT DISTINCT lower(lt.tablename)
        FROM hifis_lookuptables lt
        WHERE lt.tablename IS NOT NULL AND lt.excludeyn IS DISTINCT FROM 'Y'
    LOOP
        IF to_regclass(quote_ident(v_table || '_sp')) IS NULL THEN
            CONTINUE;
        END IF;
        EXECUTE format('DELETE FROM %I WHERE orgid = $1', v_table || '_sp') USING p_organizationid;
        IF p_copyfromorganizationid IS NOT NULL THEN
            EXECUTE format('INSERT INTO %1$I (lookupid, orgid, sequence) SELECT lookupid, $1, sequence FROM %1$I WHERE orgid = $2',
                           v_table || '_sp')
            USING p_organizationid, p_copyfromorganizationid;
        ELSIF to_regclass(quote_ident(v_table)) IS NOT NULL THEN
            SELECT COALESCE(string_agg(CASE col.column_name WHEN 'activeyn' THEN 'upper(activeyn) = ''Y'''
                                                            ELSE 'ownerorgid IS NULL' END, ' AND '), 'true')
            INTO v_condition
            FROM information_schema.columns col
            WHERE col.table_schema = 'public' AND col.table_name = v_table AND col.column_name IN ('activeyn', 'ownerorgid');
            EXECUTE format('INSERT INTO %I (lookupid, orgid) SELECT id, $1 FROM %I WHERE %s', v_table || '_sp', v_table, v_condition)
            USING p_organizationid;
        END IF;
    END LOOP;
END $$;

-- sp_ClientCoordinatedAccess(clientID): the coordinated access details of one client (whether on the list or not),
-- read into the CoordinatedAccess contract (CoordinatedAccessBusinessRules.ClientCoordinatedAccess); HouseholdName in
-- English. No row for an unknown client.
CREATE OR REPLACE FUNCTION sp_clientcoordinatedaccess(p_clientid integer)
RETURNS TABLE (clientid integer, firstname text, lastname text, currentage smallint, gendertypeid smallint,
               sincelastactivitydays integer, householdtypeid integer, householdname text, housingtypeid smallint,
               stayorganizationname text, stayorganizationid integer, recentinteractionmoduletypeid smallint,
               recentinteractiondatetime timestamp, currentepisodedays integer, lifetimehomelessdays integer,
               acuitytriagescore integer, acuityfullassessmentscore integer)
LANGUAGE plpgsql STABLE AS $$
BEGIN
    RETURN QUERY
    SELECT d.clientid, d.firstname, d.lastname, d.currentage, d.gendertypeid, d.sincelastactivitydays,
           d.householdtypeid, d.householdnamee, d.housingtypeid::smallint, d.stayorganizationname, d.stayorganizationid,
           d.recentinteractionmoduletypeid, d.recentinteractiondatetime, d.currentepisodedays, d.lifetimehomelessdays,
           d.acuitytriagescore, d.acuityfullassessmentscore
    FROM hifis_coordinatedaccessdata d
    WHERE d.clientid = p_clientid;
END $$;
