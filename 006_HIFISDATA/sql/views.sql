-- The views of the HIFIS database (vw_*), which the program reads through the vw_* entities of HIFIS.DATA and through
-- raw SQL (vw_ClientSearch), with the few helpers they share. Run after the model's tables exist.
-- The entity model creates a table for each vw_* entity; that table is dropped and the view takes its name. Each view
-- returns the entity's columns with the entity's types (smallint for short, integer for int, ...).
-- "Today" is the server's current date; dates are local times, as the program writes them (DateTime.Now).

DO $$
DECLARE
    name text;
BEGIN
    FOREACH name IN ARRAY ARRAY['vw_clientcases', 'vw_clienthouseplacements', 'vw_coordinatedaccess', 'vw_coordinatedaccessexport',
                                'vw_housingandshelterhistory', 'vw_bedavailability', 'vw_clientsearch']
    LOOP
        CASE (SELECT relkind FROM pg_class WHERE relname = name AND relnamespace = 'public'::regnamespace)
            WHEN 'r' THEN EXECUTE format('DROP TABLE %I CASCADE', name);
            WHEN 'v' THEN EXECUTE format('DROP VIEW %I CASCADE', name);
            ELSE NULL;
        END CASE;
    END LOOP;
END $$;

-- Indexes on the foreign key columns the views and procedures look clients' rows up by (the schema created from the
-- model has only primary keys); without them the coordinated access views scan these tables once per client.
CREATE INDEX IF NOT EXISTS ix_hifis_stays_serviceid ON hifis_stays (serviceid);
CREATE INDEX IF NOT EXISTS ix_hifis_client_services_serviceid ON hifis_client_services (serviceid);
CREATE INDEX IF NOT EXISTS ix_hifis_clients_houses_clientid ON hifis_clients_houses (clientid);
CREATE INDEX IF NOT EXISTS ix_hifis_houseplacements_primaryclientid ON hifis_houseplacements (primaryclientid);
CREATE INDEX IF NOT EXISTS ix_hifis_spdat_intake_serviceid ON hifis_spdat_intake (serviceid);
CREATE INDEX IF NOT EXISTS ix_hifis_people_groups_personid ON hifis_people_groups (personid);
CREATE INDEX IF NOT EXISTS ix_hifis_consent_clientid ON hifis_consent (clientid);
CREATE INDEX IF NOT EXISTS ix_hifis_client_contacteventtypes_clientid ON hifis_client_contacteventtypes (clientid);
CREATE INDEX IF NOT EXISTS ix_hifis_clientincomes_clientid ON hifis_clientincomes (clientid);
CREATE INDEX IF NOT EXISTS ix_hifis_peopleidentification_personid ON hifis_peopleidentification (personid);
CREATE INDEX IF NOT EXISTS ix_hifis_people_addresses_personid ON hifis_people_addresses (personid);
CREATE INDEX IF NOT EXISTS ix_hifis_client_barred_periods_clientid ON hifis_client_barred_periods (clientid);

-- Helper: the category of each house type in the Reaching Home continuum (HIFIS_Continuums.ContinuumTypeID 2), found
-- through the type's roll-up as Helper.GetHousingStatusType does: 1 homeless, 2 transitional, 3 housed, 4 institution.
CREATE OR REPLACE VIEW hifis_housetypecategories AS
SELECT ht.id AS housetypeid, min(cc.sequence) AS sequence
FROM hifis_housetypes ht
JOIN hifis_continuumcategoryhousetypes cht ON cht.housetypeid = COALESCE(ht.rollupid, ht.id)
JOIN hifis_continuumcategories cc ON cc.continuumcategoryid = cht.continuumcategoryid
JOIN hifis_continuums cn ON cn.continuumid = cc.continuumid AND cn.continuumtypeid = 2
GROUP BY ht.id;

-- Helper: a client's homelessness up to today. A homeless day is a night of a shelter stay (HIFIS_Stays of a service of
-- the client) or a day of a housing history row whose house type is in the continuum's homeless category; the days of
-- housing history outside any stay are the unsheltered days. A gap of more than 30 days between homeless days starts a
-- new episode; the last episode is current while its last day is at most 30 days ago.
CREATE OR REPLACE FUNCTION hifis_homelessness(p_clientid integer)
RETURNS TABLE (lifetimedays integer, days365 integer, days1095 integer, unshelterdays integer,
               episodes integer, firstday date, episodestart date, episodedays integer)
LANGUAGE sql STABLE AS $$
WITH periods AS (
    SELECT st.datestart::date AS f, LEAST(COALESCE(st.dateend::date - 1, current_date), current_date) AS t, true AS sheltered
    FROM hifis_client_services cs
    JOIN hifis_stays st ON st.serviceid = cs.serviceid
    WHERE cs.clientid = p_clientid
    UNION ALL
    SELECT ch.datestart::date, LEAST(COALESCE(ch.dateend::date, current_date), current_date), false
    FROM hifis_clients_houses ch
    JOIN hifis_houses h ON h.houseid = ch.houseid
    JOIN hifis_housetypecategories hc ON hc.housetypeid = h.housetypeid AND hc.sequence = 1
    WHERE ch.clientid = p_clientid AND ch.datestart IS NOT NULL
), days AS (
    SELECT d::date AS day, bool_or(p.sheltered) AS sheltered
    FROM periods p
    CROSS JOIN LATERAL generate_series(p.f, GREATEST(p.f, p.t), interval '1 day') d
    WHERE p.f <= current_date
    GROUP BY 1
), numbered AS (
    SELECT day, sheltered, sum(starts) OVER (ORDER BY day) AS episode
    FROM (SELECT day, sheltered, CASE WHEN day - lag(day) OVER (ORDER BY day) <= 30 THEN 0 ELSE 1 END AS starts FROM days) m
), lastepisode AS (
    SELECT min(day) AS startday, max(day) AS lastday, count(*)::integer AS n
    FROM numbered
    WHERE episode = (SELECT max(episode) FROM numbered)
)
SELECT count(*)::integer,
       (count(*) FILTER (WHERE day > current_date - 365))::integer,
       (count(*) FILTER (WHERE day > current_date - 1095))::integer,
       (count(*) FILTER (WHERE NOT sheltered))::integer,
       COALESCE(max(episode), 0)::integer,
       min(day),
       (SELECT startday FROM lastepisode WHERE lastday >= current_date - 30),
       (SELECT n FROM lastepisode WHERE lastday >= current_date - 30)
FROM numbered
$$;

-- Helper: everything coordinated access knows of each client (the anonymous client 1 aside): vw_CoordinatedAccess,
-- vw_CoordinatedAccessExport and sp_ClientCoordinatedAccess read it. OnList: the client is on the coordinated access
-- (by-name) list: active, and homeless by housing status (homeless, chronically homeless, suspected either) or in an
-- open shelter stay. Household types are HIFIS.ENUMS HouseholdTypes: 1 family head, 2 family member, 3 youth (under 25,
-- no family), 4 single. Acuity: the latest SPDAT intake of the client, triage = the VI-SPDAT kinds of SPDATTypes
-- (3-6, 10-16), full assessment = the SPDAT kinds (1, 2, 7-9), score = its scoring summary's total.
-- Current housing: the housing history row started and not ended; current stay: the open shelter stay. Recent
-- interaction: the latest service (module of its service type) or call/visit. Episodes and homeless days come from
-- hifis_homelessness; FirstEpisodeYN: only one episode so far; RecentEpisodeYN: the current episode started in the last
-- 30 days; NewClientYN: that, and it is the first; PreviousPlacementYN: a housing placement the client moved in with
-- has ended; RecentlyActiveYN: the latest interaction, within the cluster's inactivity threshold, came after a gap
-- longer than it; PercentageHousingHistoryIn30Days: share of the 30 days before the current episode covered by
-- housing history or stays. Latest city, placement dates, barred module, income and identification: the latest of
-- each. TriMorbidity is not recorded anywhere: NULL.
CREATE OR REPLACE VIEW hifis_coordinatedaccessdata AS
SELECT c.clientid,
       (c.clientstatetypeid = 1 AND (c.clienthousingstatustypeid IN (2, 3, 6, 7) OR stay.stayid IS NOT NULL)) AS onlist,
       c.filenumber,
       p.clusterid,
       p.firstname,
       p.lastname,
       c.createddate AS dateclientcreated,
       COALESCE(date_part('year', age(current_date, p.dob::date))::smallint, p.currentage) AS currentage,
       p.gendertypeid,
       g.namee AS gendernamee,
       g.namef AS gendernamef,
       p.georegiontypeid,
       gr.namee AS georegionnamee,
       gr.namef AS georegionnamef,
       c.aboriginalindicatorid,
       c.veteranstateid,
       c.citizenshiptypeid,
       house.houseid,
       house.housetypeid::integer AS housingtypeid,
       ht.namee AS housingtypenamee,
       ht.namef AS housingtypenamef,
       stay.stayid,
       stay.organizationid AS stayorganizationid,
       stay.name AS stayorganizationname,
       fam.groupid,
       fam.groupheadyn,
       hh.householdtypeid,
       hh.householdnamee,
       hh.householdnamef,
       ri.moduletypeid AS recentinteractionmoduletypeid,
       mt.namee AS recentinteractionmodulenamee,
       mt.namef AS recentinteractionmodulenamef,
       ri.lastdate AS recentinteractiondatetime,
       (current_date - ri.lastdate::date) AS sincelastactivitydays,
       hl.episodedays AS currentepisodedays,
       hl.lifetimedays AS lifetimehomelessdays,
       hl.days365 AS homelessin365days,
       hl.days1095 AS homelessin1095days,
       hl.unshelterdays AS totalunshelteredinlifetimedays,
       CASE WHEN hl.episodestart IS NOT NULL THEN pct.percentage END AS percentagehousinghistoryin30days,
       COALESCE(c.ischronicallyhomelessyn, 'N') AS chronicallyhomelessyn,
       CASE WHEN hl.episodes = 0 THEN NULL WHEN hl.episodes = 1 THEN 'Y' ELSE 'N' END AS firstepisodeyn,
       CASE WHEN hl.episodestart >= current_date - 30 THEN 'Y' ELSE 'N' END AS recentepisodeyn,
       CASE WHEN hl.episodes = 1 AND hl.episodestart >= current_date - 30 THEN 'Y' ELSE 'N' END AS newclientyn,
       CASE WHEN EXISTS (SELECT 1 FROM hifis_houseplacements hp
                         WHERE hp.movedindate IS NOT NULL AND hp.placementendedyn = 'Y'
                           AND (hp.primaryclientid = c.clientid
                                OR EXISTS (SELECT 1 FROM hifis_clients_houseplacements chp
                                           WHERE chp.houseplacementid = hp.houseplacementid AND chp.clientid = c.clientid)))
            THEN 'Y' ELSE 'N' END AS previousplacementyn,
       CASE WHEN cl.inactivitythreshold > 0 AND ri.lastdate::date - ri.previousdate::date > cl.inactivitythreshold
                 AND ri.lastdate::date >= current_date - cl.inactivitythreshold
            THEN 'Y' ELSE 'N' END AS recentlyactiveyn,
       tri.startdatetime AS acuitytriagestartdatetime,
       tri.totalscore AS acuitytriagescore,
       tri.intaketype AS acuitytriagetypeid,
       fa.startdatetime AS acuityfullassessmentstartdatetime,
       fa.totalscore AS acuityfullassessmentscore,
       fa.intaketype AS acuityfullassessmenttypeid,
       NULL::text AS trimorbidity,
       city.cityid AS latestcityid,
       plc.datesearchstarted AS searchstarteddate,
       plc.datehousingsecured AS housingsecureddate,
       plc.dateexpectedmovein AS expectedmoveindate,
       bar.moduletypeid AS barredmoduletypeid,
       inc.incometypeid,
       inc.monthlyamount AS incomemonthlyamount,
       inc.datestart AS incomestartdate,
       idn.identificationtypeid
FROM hifis_clients c
JOIN hifis_people p ON p.personid = c.personid
LEFT JOIN hifis_cluster cl ON cl.clusterid = p.clusterid
LEFT JOIN hifis_gendertypes g ON g.id = p.gendertypeid
LEFT JOIN hifis_georegiontypes gr ON gr.id = p.georegiontypeid
CROSS JOIN LATERAL hifis_homelessness(c.clientid) hl
-- current housing history row
LEFT JOIN LATERAL (
    SELECT ch.houseid, h.housetypeid
    FROM hifis_clients_houses ch
    LEFT JOIN hifis_houses h ON h.houseid = ch.houseid
    WHERE ch.clientid = c.clientid AND ch.datestart <= localtimestamp AND (ch.dateend IS NULL OR ch.dateend >= localtimestamp)
    ORDER BY ch.datestart DESC
    LIMIT 1) house ON true
LEFT JOIN hifis_housetypes ht ON ht.id = house.housetypeid
-- open shelter stay
LEFT JOIN LATERAL (
    SELECT st.stayid, s.organizationid, o.name
    FROM hifis_client_services cs
    JOIN hifis_stays st ON st.serviceid = cs.serviceid
    JOIN hifis_services s ON s.serviceid = st.serviceid
    JOIN hifis_organizations o ON o.organizationid = s.organizationid
    WHERE cs.clientid = c.clientid AND st.dateend IS NULL
    ORDER BY st.datestart DESC
    LIMIT 1) stay ON true
-- current family
LEFT JOIN LATERAL (
    SELECT pg.groupid, CASE WHEN pg.groupheadyn = 'Y' OR pg.grouproletypeid = 2 THEN 'Y' ELSE 'N' END AS groupheadyn
    FROM hifis_people_groups pg
    JOIN hifis_groups grp ON grp.groupid = pg.groupid AND grp.grouptypeid = 1
    WHERE pg.personid = c.personid
      AND (pg.dateend IS NULL OR pg.dateend > localtimestamp) AND (grp.dateend IS NULL OR grp.dateend > localtimestamp)
    ORDER BY pg.datestart DESC NULLS LAST
    LIMIT 1) fam ON true
CROSS JOIN LATERAL (
    SELECT t.householdtypeid, t.householdnamee, t.householdnamef
    FROM (VALUES (1, 'Family head', 'Chef de famille'), (2, 'Family member', 'Membre de la famille'),
                 (3, 'Youth', 'Jeune'), (4, 'Single adult', 'Adulte seul'))
         AS t(householdtypeid, householdnamee, householdnamef)
    WHERE t.householdtypeid = CASE WHEN fam.groupheadyn = 'Y' THEN 1
                                   WHEN fam.groupid IS NOT NULL THEN 2
                                   WHEN date_part('year', age(current_date, p.dob::date)) < 25 OR p.currentage < 25 THEN 3
                                   ELSE 4 END) hh
-- the latest two interactions: services (module of the service type) and calls and visits
LEFT JOIN LATERAL (
    SELECT (array_agg(i.moduletypeid ORDER BY i.at DESC))[1] AS moduletypeid,
           (array_agg(i.at ORDER BY i.at DESC))[1] AS lastdate,
           (array_agg(i.at ORDER BY i.at DESC))[2] AS previousdate
    FROM (SELECT s.datestart AS at,
                 (CASE s.servicetypeid WHEN 1 THEN 43 WHEN 31 THEN 72 WHEN 32 THEN 74 WHEN 33 THEN 11 WHEN 34 THEN 8
                                       WHEN 35 THEN 21 WHEN 36 THEN 28 WHEN 38 THEN 18 WHEN 39 THEN 73 WHEN 40 THEN 88
                                       WHEN 41 THEN 39 WHEN 42 THEN 77 WHEN 43 THEN 86 WHEN 44 THEN 93 ELSE 22 END)::smallint AS moduletypeid
          FROM hifis_client_services cs
          JOIN hifis_services s ON s.serviceid = cs.serviceid
          WHERE cs.clientid = c.clientid
          UNION ALL
          SELECT e.eventdatetime, 3::smallint
          FROM hifis_client_contacteventtypes e
          WHERE e.clientid = c.clientid) i
    WHERE i.at <= localtimestamp) ri ON true
LEFT JOIN hifis_moduletypes mt ON mt.id = ri.moduletypeid
-- share of the 30 days before the current episode covered by housing history or stays
LEFT JOIN LATERAL (
    SELECT (count(DISTINCT d::date) * 100.0 / 30)::double precision AS percentage
    FROM (SELECT ch.datestart AS f, COALESCE(ch.dateend, localtimestamp) AS t
          FROM hifis_clients_houses ch
          WHERE ch.clientid = c.clientid AND ch.datestart IS NOT NULL
          UNION ALL
          SELECT st.datestart, COALESCE(st.dateend, localtimestamp)
          FROM hifis_client_services cs
          JOIN hifis_stays st ON st.serviceid = cs.serviceid
          WHERE cs.clientid = c.clientid) r
    CROSS JOIN LATERAL generate_series(GREATEST(r.f::date, hl.episodestart - 30), LEAST(r.t::date, hl.episodestart - 1), interval '1 day') d
    WHERE hl.episodestart IS NOT NULL) pct ON true
LEFT JOIN LATERAL (
    SELECT si.startdatetime, ss.totalscore, si.intaketype
    FROM hifis_client_services cs
    JOIN hifis_spdat_intake si ON si.serviceid = cs.serviceid
    LEFT JOIN hifis_spdat_scoringsummary ss ON ss.intakeid = si.intakeid
    WHERE cs.clientid = c.clientid AND si.intaketype IN (3, 4, 5, 6, 10, 11, 12, 13, 14, 15, 16)
    ORDER BY si.startdatetime DESC
    LIMIT 1) tri ON true
LEFT JOIN LATERAL (
    SELECT si.startdatetime, ss.totalscore, si.intaketype
    FROM hifis_client_services cs
    JOIN hifis_spdat_intake si ON si.serviceid = cs.serviceid
    LEFT JOIN hifis_spdat_scoringsummary ss ON ss.intakeid = si.intakeid
    WHERE cs.clientid = c.clientid AND si.intaketype IN (1, 2, 7, 8, 9)
    ORDER BY si.startdatetime DESC
    LIMIT 1) fa ON true
LEFT JOIN LATERAL (
    SELECT a.cityid
    FROM hifis_people_addresses pa
    JOIN hifis_addresses a ON a.addressid = pa.addressid
    WHERE pa.personid = c.personid
    ORDER BY pa.datestart DESC NULLS LAST, pa.peopleaddressid DESC
    LIMIT 1) city ON true
LEFT JOIN LATERAL (
    SELECT hp.datesearchstarted, hp.datehousingsecured, hp.dateexpectedmovein
    FROM hifis_houseplacements hp
    JOIN hifis_services s ON s.serviceid = hp.serviceid AND s.servicetypeid = 35
    WHERE hp.primaryclientid = c.clientid
       OR EXISTS (SELECT 1 FROM hifis_clients_houseplacements chp WHERE chp.houseplacementid = hp.houseplacementid AND chp.clientid = c.clientid)
    ORDER BY s.datestart DESC, hp.houseplacementid DESC
    LIMIT 1) plc ON true
LEFT JOIN LATERAL (
    SELECT bm.servicerestrictionmoduletypeid::integer AS moduletypeid
    FROM hifis_client_barred_periods bp
    JOIN hifis_barred_modules bm ON bm.clientbarredperiodid = bp.clientbarredperiodid
    WHERE bp.clientid = c.clientid
    ORDER BY bp.datestart DESC, bm.barredmoduleid DESC
    LIMIT 1) bar ON true
LEFT JOIN LATERAL (
    SELECT ci.incometypeid, ci.monthlyamount, ci.datestart
    FROM hifis_clientincomes ci
    WHERE ci.clientid = c.clientid
    ORDER BY (ci.primaryyn = 'Y') DESC, ci.datestart DESC
    LIMIT 1) inc ON true
LEFT JOIN LATERAL (
    SELECT pi.identificationtypeid::integer AS identificationtypeid
    FROM hifis_peopleidentification pi
    WHERE pi.personid = c.personid AND pi.identificationtypeid <> 18
    ORDER BY pi.peopleidentificationid DESC
    LIMIT 1) idn ON true
WHERE c.clientid <> 1;

-- vw_CoordinatedAccess: the coordinated access (by-name) list of clients, one row per client, that
-- CoordinatedAccessBusinessRules.GetList filters by cluster, region, gender, identity, age, episode and acuity.
CREATE VIEW vw_coordinatedaccess AS
SELECT clientid, clusterid, firstname, lastname, currentage, gendertypeid, gendernamee, gendernamef, georegiontypeid,
       aboriginalindicatorid, veteranstateid, citizenshiptypeid, householdtypeid, householdnamee, householdnamef,
       housingtypeid, housingtypenamee, housingtypenamef, stayorganizationid, stayorganizationname,
       recentinteractionmoduletypeid, recentinteractionmodulenamee, recentinteractionmodulenamef, recentinteractiondatetime,
       sincelastactivitydays, currentepisodedays, lifetimehomelessdays, acuitytriagescore, acuityfullassessmentscore,
       chronicallyhomelessyn, firstepisodeyn, newclientyn, previousplacementyn, recentlyactiveyn
FROM hifis_coordinatedaccessdata
WHERE onlist;

-- vw_CoordinatedAccessExport: the same list with every detail of the client list by name (ExcelService.GetClientListByName).
CREATE VIEW vw_coordinatedaccessexport AS
SELECT clientid, filenumber, clusterid, firstname, lastname, dateclientcreated, currentage, gendernamee, gendernamef,
       aboriginalindicatorid, citizenshiptypeid, veteranstateid, houseid, stayid, groupid, groupheadyn, householdnamee,
       householdnamef, acuitytriagestartdatetime, acuitytriagescore, acuitytriagetypeid, acuityfullassessmentstartdatetime,
       acuityfullassessmentscore, acuityfullassessmenttypeid, trimorbidity, currentepisodedays, lifetimehomelessdays,
       chronicallyhomelessyn, homelessin365days, homelessin1095days, totalunshelteredinlifetimedays,
       percentagehousinghistoryin30days, firstepisodeyn, recentepisodeyn, newclientyn, previousplacementyn,
       recentlyactiveyn, latestcityid, searchstarteddate, housingsecureddate, expectedmoveindate, barredmoduletypeid,
       incometypeid, incomemonthlyamount, incomestartdate, identificationtypeid, sincelastactivitydays,
       recentinteractiondatetime, recentinteractionmodulenamee, recentinteractionmodulenamef, stayorganizationid,
       stayorganizationname, housingtypeid, housingtypenamee, housingtypenamef, georegiontypeid, georegionnamee,
       georegionnamef
FROM hifis_coordinatedaccessdata
WHERE onlist;

-- vw_ClientCases: one row per case (HIFIS_Cases) with its service's organization and dates, its primary client's
-- names and its caseworker's names (CaseManagementBusinessRules.GetPagedList).
CREATE VIEW vw_clientcases AS
SELECT ca.caseid,
       pc.clientid AS primaryclientid,
       p.firstname,
       p.middlename,
       p.lastname,
       s.organizationid,
       o.name AS organizationname,
       o.privacyyn,
       s.datestart,
       s.dateend,
       ca.casestatetypeid,
       ca.desiredoutcometypeid,
       ca.desiredoutcometargetdate AS targetdate,
       cw.firstname AS caseworkerfirstname,
       cw.lastname AS caseworkerlastname
FROM hifis_cases ca
JOIN hifis_services s ON s.serviceid = ca.serviceid
JOIN hifis_organizations o ON o.organizationid = s.organizationid
JOIN LATERAL (
    SELECT cs.clientid
    FROM hifis_client_services cs
    WHERE cs.serviceid = s.serviceid
    ORDER BY (cs.primaryclientyn = 'Y') DESC, cs.clientid
    LIMIT 1) pc ON true
JOIN hifis_clients c ON c.clientid = pc.clientid
JOIN hifis_people p ON p.personid = c.personid
LEFT JOIN hifis_people cw ON cw.personid = ca.caseworkerid;

-- vw_ClientHousePlacements: one row per housing placement (HIFIS_HousePlacements of a Housing service, type 35) with
-- its primary client, organization, dates, caseworker, latest scheduled follow-up and its status as
-- PlacementStatusTypes: 1 search started, 2 housing secured, 3 moved in, 4 follow-ups completed, 5 ended without
-- completing (failed).
CREATE VIEW vw_clienthouseplacements AS
SELECT hp.houseplacementid,
       hp.primaryclientid,
       p.firstname,
       p.middlename,
       p.lastname,
       s.organizationid,
       o.name AS organizationname,
       s.datestart,
       s.dateend,
       hp.datesearchstarted,
       hp.datesearchended,
       hp.datehousingsecured,
       hp.dateexpectedmovein,
       hp.movedindate,
       hp.targetdate,
       (SELECT max(sf.scheduledfollowupdate) FROM hifis_scheduledfollowups sf WHERE sf.serviceid = s.serviceid) AS scheduledfollowupdate,
       CASE WHEN hp.followupcompleteyn = 'Y' THEN 4
            WHEN hp.placementendedyn = 'Y' THEN 5
            WHEN hp.movedindate IS NOT NULL THEN 3
            WHEN hp.datehousingsecured IS NOT NULL THEN 2
            ELSE 1 END AS placementstatus,
       hp.caseworkerid,
       cw.firstname AS caseworkerfirstname,
       cw.lastname AS caseworkerlastname
FROM hifis_houseplacements hp
JOIN hifis_services s ON s.serviceid = hp.serviceid AND s.servicetypeid = 35
JOIN hifis_organizations o ON o.organizationid = s.organizationid
JOIN hifis_clients c ON c.clientid = hp.primaryclientid
JOIN hifis_people p ON p.personid = c.personid
LEFT JOIN hifis_people cw ON cw.personid = hp.caseworkerid;

-- vw_HousingAndShelterHistory: a client's housing history (HIFIS_Clients_Houses, category code 'H', type = house type)
-- and shelter stays (HIFIS_Stays of the client's services, category code 'S', type = the organization's service
-- provider type), as ClientHousingBusinessRules.GetPagedList lists them.
CREATE VIEW vw_housingandshelterhistory AS
SELECT ch.clientid,
       'H'::varchar(128) AS categorycode,
       ch.datestart,
       ch.dateend,
       'Housing history'::text AS category_en,
       'Historique de logement'::text AS category_fr,
       ht.namee AS type_en,
       ht.namef AS type_fr,
       NULL::smallint AS serviceprovidertypeid,
       h.housetypeid,
       hp.serviceid,
       COALESCE(s.organizationid, h.organizationid) AS organizationid,
       o.name AS organizationname,
       o.privacyyn,
       ch.houseid,
       NULL::bigint AS stayid,
       ch.clienthouseid,
       ch.houseretentionid,
       ch.houseplacementid
FROM hifis_clients_houses ch
LEFT JOIN hifis_houses h ON h.houseid = ch.houseid
LEFT JOIN hifis_housetypes ht ON ht.id = h.housetypeid
LEFT JOIN hifis_houseplacements hp ON hp.houseplacementid = COALESCE(ch.houseplacementid, ch.houseretentionid)
LEFT JOIN hifis_services s ON s.serviceid = hp.serviceid
LEFT JOIN hifis_organizations o ON o.organizationid = COALESCE(s.organizationid, h.organizationid)
WHERE ch.datestart IS NOT NULL
UNION ALL
SELECT cs.clientid,
       'S'::varchar(128),
       st.datestart,
       st.dateend,
       'Shelter stay'::text,
       'Séjour en refuge'::text,
       spt.namee,
       spt.namef,
       o.serviceprovidertypeid,
       NULL::smallint,
       s.serviceid,
       s.organizationid,
       o.name,
       o.privacyyn,
       NULL::integer,
       st.stayid,
       NULL::integer,
       NULL::integer,
       NULL::integer
FROM hifis_stays st
JOIN hifis_services s ON s.serviceid = st.serviceid
JOIN hifis_client_services cs ON cs.serviceid = s.serviceid
JOIN hifis_organizations o ON o.organizationid = s.organizationid
LEFT JOIN hifis_serviceprovidertypes spt ON spt.id = o.serviceprovidertypeid;

-- vw_bedAvailability: one row per organization with its beds tonight, as ExcelService.GetStayStatisticalData counts
-- them: active beds (ActiveYN 'Y' in its rooms), available = active beds less open stays (no end date), reserved =
-- today's open reservations neither canceled (2) nor arrived (4), occupancy rate = open stays per active bed in percent.
CREATE VIEW vw_bedavailability AS
SELECT o.organizationid,
       o.name AS organizationname,
       o.clusterid,
       a.georegionid,
       beds.n AS activebedscount,
       beds.n - occupied.n AS availablebedscount,
       reserved.n AS reservedbedscount,
       CASE WHEN beds.n > 0 THEN occupied.n * 100.0 / beds.n ELSE 0 END::double precision AS occupancyrate
FROM hifis_organizations o
LEFT JOIN hifis_addresses a ON a.addressid = o.addressid
CROSS JOIN LATERAL (
    SELECT count(*)::integer AS n
    FROM hifis_beds b
    JOIN hifis_rooms r ON r.roomid = b.roomid
    WHERE r.organizationid = o.organizationid AND b.activeyn = 'Y') beds
CROSS JOIN LATERAL (
    SELECT count(*)::integer AS n
    FROM hifis_stays st
    JOIN hifis_services s ON s.serviceid = st.serviceid
    WHERE s.organizationid = o.organizationid AND st.dateend IS NULL) occupied
CROSS JOIN LATERAL (
    SELECT count(*)::integer AS n
    FROM hifis_reservations rs
    JOIN hifis_services s ON s.serviceid = rs.serviceid
    WHERE s.organizationid = o.organizationid AND rs.datestart::date = current_date AND rs.dateend IS NULL
      AND rs.reservationstatusid IS DISTINCT FROM 2 AND rs.reservationstatusid IS DISTINCT FROM 4) reserved;

-- vw_ClientSearch: the client search (ClientVitalsBusinessRules.GetClientSearchResults, read into ClientVitals): one row
-- per client with the vitals the search filters, sorts and shows, and its consent: ConsentOrgID is an organization
-- the client's current consent (as ClientMapper picks it: active, non-implied first, latest expiry) names, IsShared 0
-- when that consent is implied (2) or removed (6), so that the client shows only at the consent's organizations (one
-- row per organization), else 1 (one row). No active consent: ConsentOrgID NULL, IsShared 1.
CREATE VIEW vw_clientsearch AS
SELECT c.clientid,
       c.personid,
       p.firstname,
       p.middlename,
       p.lastname,
       p.aka1,
       p.aka2,
       p.metadatasearch,
       p.gendertypeid,
       g.namee AS gender,
       c.clientstatetypeid,
       c.clientstatetypeid AS statustypeid,
       cst.namee AS status,
       p.clusterid,
       p.dob,
       COALESCE(date_part('year', age(current_date, p.dob::date))::smallint, p.currentage) AS currentage,
       COALESCE(date_part('year', age(current_date, p.dob::date))::smallint, p.currentage) AS aproximativeage,
       COALESCE(p.dobdatefirmyn = 'Y', false) AS dobdatefirmynbool,
       c.dateofdeath AS dod,
       COALESCE(c.deathdateaproxyn = 'Y', false) AS dodapproxyn,
       c.causeofdeathid AS causeofdeathtypeid,
       c.filenumber,
       c.countryofbirth,
       c.provinceofbirth,
       c.provincefreetext,
       c.cityofbirth,
       c.cityfreetext,
       c.infoverifiedyn,
       c.disabilityyn,
       c.medicalertyn,
       c.citizenshiptypeid,
       c.aboriginalindicatorid,
       c.veteranstateid,
       c.isstealthyn,
       COALESCE(c.isstealthyn = 'Y', false) AS isstealthynbool,
       p.georegiontypeid,
       c.clienthousingstatustypeid,
       COALESCE(c.ischronicallyhomelessyn = 'Y', false) AS ischronicallyhomelessyn,
       EXISTS (SELECT 1 FROM hifis_client_watchconcerns w
               WHERE w.clientid = c.clientid AND (w.dateend IS NULL OR w.dateend >= current_date)) AS hasactivewatchconcern,
       EXISTS (SELECT 1 FROM hifis_people_groups pg JOIN hifis_groups grp ON grp.groupid = pg.groupid AND grp.grouptypeid = 1
               WHERE pg.personid = c.personid AND (pg.dateend IS NULL OR pg.dateend > localtimestamp)) AS isinfamily,
       (cn.consentid IS NOT NULL) AS hasactiveconsent,
       cn.consenttypeid,
       csp.orgid AS consentorg,
       csp.orgid AS consentorgid,
       CASE WHEN cn.consenttypeid IN (2, 6) THEN 0 ELSE 1 END AS isshared
FROM hifis_clients c
JOIN hifis_people p ON p.personid = c.personid
LEFT JOIN hifis_gendertypes g ON g.id = p.gendertypeid
LEFT JOIN hifis_clientstatetypes cst ON cst.id = c.clientstatetypeid
LEFT JOIN LATERAL (
    SELECT x.consentid, x.consenttypeid
    FROM hifis_consent x
    WHERE x.clientid = c.clientid AND (x.expirydate IS NULL OR x.expirydate >= current_date)
    ORDER BY (x.consenttypeid <> 2) DESC, COALESCE(x.expirydate, 'infinity') DESC, x.consentid DESC
    LIMIT 1) cn ON true
LEFT JOIN LATERAL (
    SELECT DISTINCT sp.orgid
    FROM hifis_consent_serviceproviders sp
    WHERE sp.consentid = cn.consentid
    ORDER BY sp.orgid
    LIMIT CASE WHEN cn.consenttypeid IN (2, 6) THEN NULL ELSE 1 END) csp ON true;
