-- The rows HIFIS needs before first use. Runs last, after the model's tables and the other files of 006_HIFISDATA/sql.
-- 1. the lookup rows whose IDs the enums of HIFIS.ENUMS name (names from the member names, English and French alike);
-- 2. the generic lookup tables (stratum, ActiveYN, <table>_SP subscriptions) listed in HIFIS_LookupTables;
-- 3. the application settings the code reads from HIFIS_Settings, and the labels it reads from HIFIS_Labels;
-- 4. one cluster and one organization (service provider) in it;
-- 5. the anonymous walk-in client (Constants.ANONYMOUS_CLIENT_ID = 1, its person PersonID 1);
-- 6. the rights of HIFIS.ENUMS UserRights and GlobalUserRights (the tree under Root 1 follows the member names);
-- 7. the first administrator: UserID 1 (Constants.ADMIN_USER_ID), PersonID 2 (Constants.ADMIN_PEOPLE_ID), membership
--    user "Admin" (the name LookupTablesBusinessRules names) with password "Hifis4-Admin" (hashed as aspnet_membership.sql says), every right in organization 1.
-- Identity sequences are moved past the explicit IDs at the end.

-- 1. Lookup rows named by the enums (generated from HIFIS.ENUMS).
-- HIFIS_AppointmentTypes (enum AppointmentTypes)
INSERT INTO hifis_appointmenttypes (id, namee, namef) VALUES
  (1, 'Food Bank', 'Food Bank'),
  (2, 'Case Management', 'Case Management'),
  (3, 'Housing Placement', 'Housing Placement'),
  (4, 'Medical', 'Medical'),
  (5, 'Other', 'Other');
-- HIFIS_ArmedForceOfTypes (enum ArmedForcesOfTypes)
INSERT INTO hifis_armedforceoftypes (id, namee, namef) VALUES
  (1, 'Canada', 'Canada'),
  (2, 'Allies', 'Allies'),
  (3, 'Others', 'Others');
-- HIFIS_BedStatusTypes (enum BedStatusTypes)
INSERT INTO hifis_bedstatustypes (id, namee, namef) VALUES
  (1, 'In Service', 'In Service'),
  (2, 'Status Broken', 'Status Broken'),
  (3, 'Status Needs Cleaning', 'Status Needs Cleaning'),
  (4, 'Status Health Issue', 'Status Health Issue'),
  (5, 'Sharing Family', 'Sharing Family'),
  (6, 'Sharing Safety Violence', 'Sharing Safety Violence'),
  (7, 'Sharing Gender', 'Sharing Gender'),
  (8, 'Removed From Service', 'Removed From Service'),
  (9, 'Status Bed Bugs', 'Status Bed Bugs');
-- HIFIS_BulletinPriorityTypes (enum BulletinPriorityTypes)
INSERT INTO hifis_bulletinprioritytypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'High', 'High', 1, 'Y'),
  (2, 'Normal', 'Normal', 1, 'Y'),
  (3, 'Low', 'Low', 1, 'Y');
-- HIFIS_CaseStateTypes (enum CaseStateType)
INSERT INTO hifis_casestatetypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'Open', 'Open', 1, 'Y'),
  (2, 'Closed Success', 'Closed Success', 1, 'Y'),
  (3, 'Closed Goal Not Met', 'Closed Goal Not Met', 1, 'Y');
-- HIFIS_ClientHistory_FieldTypes (enum ClientHistoryFieldTypes)
INSERT INTO hifis_clienthistory_fieldtypes (id, namee, namef) VALUES
  (1, 'Last Name', 'Last Name'),
  (2, 'First Name', 'First Name'),
  (3, 'Date Of Birth', 'Date Of Birth'),
  (4, 'Gender', 'Gender'),
  (5, 'Veteran Status', 'Veteran Status'),
  (6, 'Citizen Status', 'Citizen Status'),
  (7, 'Aboriginal Status', 'Aboriginal Status'),
  (8, 'File Number', 'File Number'),
  (9, 'Client State', 'Client State'),
  (10, 'Disability', 'Disability'),
  (11, 'Medic Alert', 'Medic Alert'),
  (12, 'Middle Name', 'Middle Name'),
  (13, 'Alias1', 'Alias1'),
  (14, 'Alias2', 'Alias2'),
  (15, 'Client Is', 'Client Is'),
  (16, 'Info Validated', 'Info Validated'),
  (17, 'Client Housing Status', 'Client Housing Status'),
  (18, 'Chronically Homeless', 'Chronically Homeless');
-- HIFIS_ClientHousingStatusTypes (enum ClientHousingStatusTypes)
INSERT INTO hifis_clienthousingstatustypes (id, namee, namef) VALUES
  (1, 'Housed', 'Housed'),
  (2, 'Homeless', 'Homeless'),
  (3, 'Chronically Homeless', 'Chronically Homeless'),
  (4, 'Unknown', 'Unknown'),
  (5, 'Transitional', 'Transitional'),
  (6, 'Suspected Homeless', 'Suspected Homeless'),
  (7, 'Suspected Chronically Homeless', 'Suspected Chronically Homeless'),
  (8, 'Public Institution', 'Public Institution');
-- HIFIS_ClientRacialIdentityTypes (enum ClientRacialIdentityTypes)
INSERT INTO hifis_clientracialidentitytypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'Information Missing', 'Information Missing', 1, 'Y'),
  (2, 'Arab', 'Arab', 1, 'Y'),
  (3, 'Asian East', 'Asian East', 1, 'Y'),
  (4, 'Asian South East', 'Asian South East', 1, 'Y'),
  (5, 'Asian South Or Indo Caribbean', 'Asian South Or Indo Caribbean', 1, 'Y'),
  (6, 'Asian West', 'Asian West', 1, 'Y'),
  (7, 'Black Canadian Or American', 'Black Canadian Or American', 1, 'Y'),
  (8, 'Black African', 'Black African', 1, 'Y'),
  (9, 'Black Afro Caribbean Or Afro Latinx', 'Black Afro Caribbean Or Afro Latinx', 1, 'Y'),
  (10, 'Latin American', 'Latin American', 1, 'Y'),
  (11, 'White', 'White', 1, 'Y'),
  (12, 'Not Listed', 'Not Listed', 1, 'Y'),
  (13, 'Identify As Indigenous Only', 'Identify As Indigenous Only', 1, 'Y'),
  (14, 'Dont Know', 'Dont Know', 1, 'Y'),
  (15, 'Decline To Answer', 'Decline To Answer', 1, 'Y');
-- HIFIS_ClientStateTypes (enum ClientStateTypes)
INSERT INTO hifis_clientstatetypes (id, namee, namef) VALUES
  (1, 'Active', 'Active'),
  (2, 'Deceased', 'Deceased'),
  (3, 'In Active', 'In Active'),
  (4, 'Archived', 'Archived');
-- HIFIS_ConsentTypes (enum ConsentTypes)
INSERT INTO hifis_consenttypes (id, namee, namef) VALUES
  (1, 'Explicit', 'Explicit'),
  (2, 'Implied', 'Implied'),
  (3, 'Inherited', 'Inherited'),
  (4, 'Coordinated Access', 'Coordinated Access'),
  (5, 'Coordinated Access Explicit', 'Coordinated Access Explicit'),
  (6, 'Removed', 'Removed');
-- HIFIS_CountryTypes (enum CountryTypes)
INSERT INTO hifis_countrytypes (id, namee, namef) VALUES
  (1, 'Canada', 'Canada'),
  (2, 'United States', 'United States');
-- HIFIS_CustomFieldTypes (enum CustomTableFieldTypes)
INSERT INTO hifis_customfieldtypes (id, namee, namef) VALUES
  (1, 'Text Box', 'Text Box'),
  (2, 'Date', 'Date'),
  (3, 'Drop Down List', 'Drop Down List'),
  (4, 'Yes No', 'Yes No'),
  (5, 'Text Area Box', 'Text Area Box'),
  (6, 'Numeric', 'Numeric'),
  (7, 'Date Time', 'Date Time'),
  (8, 'Decimal', 'Decimal'),
  (10, 'Time', 'Time'),
  (12, 'Multi Select', 'Multi Select'),
  (13, 'Attachments', 'Attachments'),
  (14, 'Currency', 'Currency'),
  (15, 'Telephone', 'Telephone'),
  (16, 'Header1', 'Header1'),
  (17, 'Header2', 'Header2'),
  (18, 'Header3', 'Header3'),
  (19, 'Description', 'Description'),
  (20, 'Line Break', 'Line Break'),
  (21, 'Horizontal Rule', 'Horizontal Rule'),
  (22, 'Locations Drop Down', 'Locations Drop Down'),
  (23, 'Countries Drop Down', 'Countries Drop Down'),
  (24, 'HIFIS Roles Drop Down', 'HIFIS Roles Drop Down'),
  (25, 'Lookup Tables Drop Down', 'Lookup Tables Drop Down'),
  (26, 'People Drop Down', 'People Drop Down'),
  (27, 'Clients Drop Down', 'Clients Drop Down'),
  (28, 'Service Providers Drop Down', 'Service Providers Drop Down');
-- HIFIS_DigitalContactTypes (enum DigitalContactTypes)
INSERT INTO hifis_digitalcontacttypes (id, namee, namef) VALUES
  (2, 'Home Phone', 'Home Phone'),
  (4, 'Work Phone', 'Work Phone'),
  (5, 'Mobile Phone', 'Mobile Phone'),
  (6, 'Pager', 'Pager'),
  (7, 'Fax', 'Fax'),
  (8, 'Work Email', 'Work Email'),
  (9, 'Personal Email', 'Personal Email'),
  (10, 'Web', 'Web'),
  (11, 'Telephone1', 'Telephone1'),
  (12, 'Telephone2', 'Telephone2');
-- HIFIS_DispensingTypes (enum DispensingTypes)
INSERT INTO hifis_dispensingtypes (id, namee, namef) VALUES
  (1, 'Refill', 'Refill'),
  (8, 'Initial', 'Initial'),
  (9, 'Dispensed', 'Dispensed');
-- HIFIS_DiversionStatusTypes (enum DiversionStatusTypes)
INSERT INTO hifis_diversionstatustypes (id, namee, namef) VALUES
  (1, 'Diverted', 'Diverted'),
  (2, 'Not Diverted', 'Not Diverted'),
  (3, 'Rapid Exit', 'Rapid Exit'),
  (4, 'Non Rapid Exit', 'Non Rapid Exit'),
  (5, 'Pending', 'Pending'),
  (6, 'Abandoned', 'Abandoned');
-- HIFIS_DocumentTypes (enum DocumentTypes)
INSERT INTO hifis_documenttypes (id, namee, namef) VALUES
  (1, 'Identification', 'Identification'),
  (2, 'Case Management', 'Case Management'),
  (3, 'Incident', 'Incident'),
  (4, 'Document', 'Document'),
  (8, 'Hifis Report', 'Hifis Report'),
  (9, 'Custom Report', 'Custom Report'),
  (10, 'Archived Report', 'Archived Report'),
  (11, 'Housing Placement', 'Housing Placement'),
  (12, 'Consent', 'Consent'),
  (13, 'Barcode', 'Barcode'),
  (16, 'VAT', 'VAT');
-- HIFIS_DosageTypes (enum DosageTypes)
INSERT INTO hifis_dosagetypes (id, namee, namef) VALUES
  (1, 'Pill', 'Pill'),
  (2, 'Liquid', 'Liquid'),
  (3, 'Patch', 'Patch'),
  (4, 'Inhaler', 'Inhaler');
-- HIFIS_EmergencyServiceTypes (enum EmergencyServiceTypes)
INSERT INTO hifis_emergencyservicetypes (id, namee, namef) VALUES
  (1, 'Fire Dept', 'Fire Dept'),
  (2, 'Police', 'Police'),
  (3, 'Paramedics', 'Paramedics');
-- HIFIS_EmployerTypes (enum EmployerTypes)
INSERT INTO hifis_employertypes (id, namee, namef) VALUES
  (1, 'Public Servant', 'Public Servant'),
  (2, 'Banking', 'Banking'),
  (3, 'Retailsale', 'Retailsale'),
  (4, 'Education', 'Education'),
  (5, 'Customer Service', 'Customer Service'),
  (6, 'Food Service Industry', 'Food Service Industry'),
  (7, 'Transportation', 'Transportation'),
  (8, 'Self Employed', 'Self Employed'),
  (9, 'Agriculture', 'Agriculture'),
  (10, 'Health Care', 'Health Care'),
  (11, 'Manufacturing', 'Manufacturing'),
  (12, 'Construction', 'Construction'),
  (13, 'Mining', 'Mining'),
  (14, 'Social Service', 'Social Service'),
  (15, 'Information Technology', 'Information Technology'),
  (16, 'Real Estate', 'Real Estate'),
  (17, 'Finance', 'Finance'),
  (18, 'Other', 'Other');
-- HIFIS_EmploymentTypes (enum EmploymentTypes)
INSERT INTO hifis_employmenttypes (id, namee, namef) VALUES
  (69, 'Employed', 'Employed');
-- HIFIS_GenderTypes (enum GenderTypes)
INSERT INTO hifis_gendertypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'Male', 'Male', 1, 'Y'),
  (2, 'Female', 'Female', 1, 'Y'),
  (3, 'Transgender', 'Transgender', 1, 'Y'),
  (4, 'Other', 'Other', 1, 'Y'),
  (5, 'Dont Know', 'Dont Know', 1, 'Y'),
  (6, 'Decline To Answer', 'Decline To Answer', 1, 'Y'),
  (7, 'Two Spirit', 'Two Spirit', 1, 'Y'),
  (8, 'Trans Woman', 'Trans Woman', 1, 'Y'),
  (9, 'Trans Man', 'Trans Man', 1, 'Y'),
  (10, 'Non Binary Genderqueer', 'Non Binary Genderqueer', 1, 'Y');
-- HIFIS_GroupRoleTypes (enum ClientGroupRoleTypes)
INSERT INTO hifis_grouproletypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'Single', 'Single', 1, 'Y'),
  (2, 'Family Head', 'Family Head', 1, 'Y'),
  (3, 'Partner', 'Partner', 1, 'Y'),
  (4, 'Dependent Child', 'Dependent Child', 1, 'Y'),
  (5, 'Dependant Extended Family', 'Dependant Extended Family', 1, 'Y'),
  (6, 'Dependant Roommate Boarder', 'Dependant Roommate Boarder', 1, 'Y'),
  (7, 'Emergency Subject Client', 'Emergency Subject Client', 1, 'Y'),
  (9, 'Emergency Contact Person', 'Emergency Contact Person', 1, 'Y'),
  (50, 'Aggressor', 'Aggressor', 1, 'Y'),
  (51, 'Victim', 'Victim', 1, 'Y');
-- HIFIS_GroupTypes (enum GroupTypes)
INSERT INTO hifis_grouptypes (id, namee, namef) VALUES
  (1, 'Family', 'Family'),
  (5, 'Emergency Contact', 'Emergency Contact'),
  (10, 'Adversary', 'Adversary'),
  (4, 'Case File', 'Case File');
-- HIFIS_IdentificationTypes (enum IdentificationCategoryTypes)
INSERT INTO hifis_identificationtypes (id, namee, namef) VALUES
  (1, 'Drivers Licence', 'Drivers Licence'),
  (2, 'Health Card', 'Health Card'),
  (3, 'Social Insurance Number', 'Social Insurance Number'),
  (4, 'Passport', 'Passport'),
  (5, 'Birth Certificate', 'Birth Certificate'),
  (6, 'Veterans Service Number', 'Veterans Service Number'),
  (7, 'Indian Status Registration Number', 'Indian Status Registration Number'),
  (8, 'Citizenship Card', 'Citizenship Card'),
  (9, 'Permanent Resident Card', 'Permanent Resident Card'),
  (10, 'Library Card', 'Library Card'),
  (11, 'Student ID', 'Student ID'),
  (12, 'Public Transit ID', 'Public Transit ID'),
  (13, 'Employee ID', 'Employee ID'),
  (14, 'Correctional Release Papers', 'Correctional Release Papers'),
  (18, 'Personal Picture Default', 'Personal Picture Default'),
  (19, 'Personal Picture', 'Personal Picture');
-- HIFIS_IncidentTypes (enum IncidentTypes)
INSERT INTO hifis_incidenttypes (id, namee, namef) VALUES
  (1, 'Accident', 'Accident'),
  (2, 'Criminal Acts', 'Criminal Acts'),
  (3, 'Death', 'Death'),
  (4, 'Disruptive Behaviour', 'Disruptive Behaviour'),
  (5, 'Fire', 'Fire'),
  (6, 'Harassment', 'Harassment'),
  (7, 'Medical Occurrence', 'Medical Occurrence'),
  (8, 'Physical Assault Against Client', 'Physical Assault Against Client'),
  (9, 'Physical Assault Against Staff', 'Physical Assault Against Staff'),
  (10, 'Possible Overdose', 'Possible Overdose'),
  (11, 'Property Damage', 'Property Damage'),
  (12, 'Self Harm', 'Self Harm'),
  (13, 'Theft', 'Theft'),
  (14, 'Threats', 'Threats'),
  (15, 'Verbal Abuse Against Client', 'Verbal Abuse Against Client'),
  (16, 'Verbal Abuse Against Staff', 'Verbal Abuse Against Staff');
-- HIFIS_IncomeTypes (enum IncomeTypes)
INSERT INTO hifis_incometypes (id, namee, namef) VALUES
  (1, 'Aboriginal Band Council', 'Aboriginal Band Council'),
  (2, 'Canada Pension Plan', 'Canada Pension Plan'),
  (6, 'Employment Casual', 'Employment Casual'),
  (7, 'Employment Full', 'Employment Full'),
  (8, 'Employment Part', 'Employment Part'),
  (12, 'Old Age Security', 'Old Age Security'),
  (27, 'Guaranteed Income Supplement', 'Guaranteed Income Supplement'),
  (37, 'Quebec Pension Plan', 'Quebec Pension Plan'),
  (41, 'Other Canada Pension Plan Benefits', 'Other Canada Pension Plan Benefits');
-- HIFIS_LayoutTypes (enum LayoutTypes)
INSERT INTO hifis_layouttypes (id, namee, namef) VALUES
  (1, 'Linear', 'Linear'),
  (2, 'Grid', 'Grid'),
  (3, 'Absolute', 'Absolute');
-- HIFIS_LifeEventsTypes (enum LifeEventTypes)
INSERT INTO hifis_lifeeventstypes (id, namee, namef) VALUES
  (70, 'Legal Police', 'Legal Police'),
  (71, 'Legal Court', 'Legal Court'),
  (74, 'Legal Other', 'Legal Other'),
  (72, 'Legal Probation', 'Legal Probation'),
  (73, 'Legal Parole', 'Legal Parole'),
  (95, 'Legal Bail', 'Legal Bail'),
  (96, 'Gang', 'Gang');
-- HIFIS_ModuleTypes (enum ModuleTypes)
INSERT INTO hifis_moduletypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'Service Restrictions', 'Service Restrictions', 1, 'Y'),
  (2, 'Bulletins', 'Bulletins', 1, 'Y'),
  (3, 'Calls Visits Log', 'Calls Visits Log', 1, 'Y'),
  (4, 'Chores', 'Chores', 1, 'Y'),
  (5, 'Client Details', 'Client Details', 1, 'Y'),
  (6, 'Goods', 'Goods', 1, 'Y'),
  (7, 'Stay Details', 'Stay Details', 1, 'Y'),
  (8, 'Turnaways', 'Turnaways', 1, 'Y'),
  (9, 'Financial Profile', 'Financial Profile', 1, 'Y'),
  (10, 'Questionnaire', 'Questionnaire', 1, 'Y'),
  (11, 'Reservations', 'Reservations', 1, 'Y'),
  (12, 'Users', 'Users', 1, 'Y'),
  (13, 'Service Providers', 'Service Providers', 1, 'Y'),
  (14, 'Rooms Beds', 'Rooms Beds', 1, 'Y'),
  (15, 'Funding Programs', 'Funding Programs', 1, 'Y'),
  (16, 'People', 'People', 1, 'Y'),
  (17, 'Conflicts', 'Conflicts', 1, 'Y'),
  (18, 'Case Management', 'Case Management', 1, 'Y'),
  (19, 'Health', 'Health', 1, 'Y'),
  (20, 'Incidents', 'Incidents', 1, 'Y'),
  (21, 'Housing Placement', 'Housing Placement', 1, 'Y'),
  (22, 'Services', 'Services', 1, 'Y'),
  (23, 'Housing Unit', 'Housing Unit', 1, 'Y'),
  (31, 'Identification', 'Identification', 1, 'Y'),
  (32, 'Aboriginal', 'Aboriginal', 1, 'Y'),
  (33, 'SPDAT Adult', 'SPDAT Adult', 1, 'Y'),
  (34, 'SPDAT Family', 'SPDAT Family', 1, 'Y'),
  (35, 'SPDAT Youth', 'SPDAT Youth', 1, 'Y'),
  (36, 'VISPDAT Adult', 'VISPDAT Adult', 1, 'Y'),
  (37, 'VISPDAT Family', 'VISPDAT Family', 1, 'Y'),
  (38, 'VISPDAT Youth', 'VISPDAT Youth', 1, 'Y'),
  (39, 'VAT', 'VAT', 1, 'Y'),
  (40, 'Medication Dispensing', 'Medication Dispensing', 1, 'Y'),
  (41, 'Block Operation', 'Block Operation', 1, 'Y'),
  (42, 'Client Comments', 'Client Comments', 1, 'Y'),
  (43, 'Admissions', 'Admissions', 1, 'Y'),
  (44, 'Physical Appearance', 'Physical Appearance', 1, 'Y'),
  (45, 'Profile Picture', 'Profile Picture', 1, 'Y'),
  (46, 'Contributing Factor', 'Contributing Factor', 1, 'Y'),
  (47, 'Behavioural Factor', 'Behavioural Factor', 1, 'Y'),
  (48, 'Life Event', 'Life Event', 1, 'Y'),
  (49, 'Risk Factor', 'Risk Factor', 1, 'Y'),
  (50, 'Additional Information', 'Additional Information', 1, 'Y'),
  (51, 'Contacts', 'Contacts', 1, 'Y'),
  (52, 'Countryof Birth', 'Countryof Birth', 1, 'Y'),
  (53, 'Dietary Requirements', 'Dietary Requirements', 1, 'Y'),
  (54, 'Documents', 'Documents', 1, 'Y'),
  (55, 'Education', 'Education', 1, 'Y'),
  (56, 'Family', 'Family', 1, 'Y'),
  (58, 'Housing History', 'Housing History', 1, 'Y'),
  (60, 'Languages', 'Languages', 1, 'Y'),
  (61, 'Medication', 'Medication', 1, 'Y'),
  (62, 'Vehicles', 'Vehicles', 1, 'Y'),
  (63, 'Veterans', 'Veterans', 1, 'Y'),
  (64, 'Vitals', 'Vitals', 1, 'Y'),
  (65, 'Application', 'Application', 1, 'Y'),
  (24, 'Appointments', 'Appointments', 1, 'Y'),
  (67, 'Various Factors', 'Various Factors', 1, 'Y'),
  (68, 'Income', 'Income', 1, 'Y'),
  (69, 'Expense', 'Expense', 1, 'Y'),
  (70, 'Asset', 'Asset', 1, 'Y'),
  (71, 'Liability', 'Liability', 1, 'Y'),
  (28, 'Food Bank', 'Food Bank', 1, 'Y'),
  (72, 'Goods Services', 'Goods Services', 1, 'Y'),
  (73, 'SPDAT', 'SPDAT', 1, 'Y'),
  (74, 'Storage', 'Storage', 1, 'Y'),
  (75, 'Waiting List', 'Waiting List', 1, 'Y'),
  (76, 'Consent', 'Consent', 1, 'Y'),
  (77, 'Group Activities', 'Group Activities', 1, 'Y'),
  (78, 'VISPDAT Justice', 'VISPDAT Justice', 1, 'Y'),
  (79, 'VISPDAT Hospital', 'VISPDAT Hospital', 1, 'Y'),
  (80, 'VISPDAT Prevention', 'VISPDAT Prevention', 1, 'Y'),
  (81, 'Search', 'Search', 1, 'Y'),
  (82, 'Attestation', 'Attestation', 1, 'Y'),
  (83, 'Client Merge', 'Client Merge', 1, 'Y'),
  (84, 'Pi T Count', 'Pi T Count', 1, 'Y'),
  (85, 'Follow Ups', 'Follow Ups', 1, 'Y'),
  (86, 'Housing Retention', 'Housing Retention', 1, 'Y'),
  (87, 'Rights', 'Rights', 1, 'Y'),
  (88, 'Subsidies', 'Subsidies', 1, 'Y'),
  (89, 'Data Export', 'Data Export', 1, 'Y'),
  (90, 'Places', 'Places', 1, 'Y'),
  (91, 'Coordinated Access', 'Coordinated Access', 1, 'Y'),
  (92, 'Watch Concern', 'Watch Concern', 1, 'Y'),
  (93, 'Diversion', 'Diversion', 1, 'Y'),
  (94, 'Outreach', 'Outreach', 1, 'Y'),
  (95, 'Encampment', 'Encampment', 1, 'Y');
-- HIFIS_OccupancyStatusTypes (enum OccupancyStatusTypes)
INSERT INTO hifis_occupancystatustypes (id, namee, namef) VALUES
  (1, 'Available', 'Available'),
  (2, 'Secured', 'Secured'),
  (3, 'Occupied By Client', 'Occupied By Client'),
  (4, 'Occupied By Other', 'Occupied By Other'),
  (5, 'Temporarily Unavailable', 'Temporarily Unavailable');
-- HIFIS_PayFrequencyTypes (enum PayFrequencyTypes)
INSERT INTO hifis_payfrequencytypes (id, namee, namef) VALUES
  (1, 'Hourly', 'Hourly'),
  (2, 'Daily', 'Daily'),
  (3, 'Weekly', 'Weekly'),
  (4, 'Bi Weekly', 'Bi Weekly'),
  (5, 'Monthly', 'Monthly'),
  (6, 'Yearly', 'Yearly');
-- HIFIS_PeopleRelationshipTypes (enum ClientRelationshipTypes)
INSERT INTO hifis_peoplerelationshiptypes (id, namee, namef) VALUES
  (1, 'Acquaintance', 'Acquaintance'),
  (2, 'Colleague', 'Colleague'),
  (3, 'Employer', 'Employer'),
  (4, 'Friend', 'Friend'),
  (5, 'Parent Guardian', 'Parent Guardian'),
  (6, 'Partner', 'Partner'),
  (7, 'Relative', 'Relative'),
  (8, 'Roommate', 'Roommate'),
  (9, 'Medical Professional', 'Medical Professional'),
  (10, 'Ex Partner', 'Ex Partner'),
  (11, 'Aunt', 'Aunt'),
  (12, 'Brother', 'Brother'),
  (13, 'Brother In Law', 'Brother In Law'),
  (14, 'Child', 'Child'),
  (15, 'Cousin', 'Cousin'),
  (16, 'Daughter', 'Daughter'),
  (17, 'Daughter In Law', 'Daughter In Law'),
  (18, 'Ex Husband', 'Ex Husband'),
  (20, 'Ex Wife', 'Ex Wife'),
  (21, 'Father', 'Father'),
  (22, 'Father In Law', 'Father In Law'),
  (24, 'Grandmother', 'Grandmother'),
  (25, 'In Law', 'In Law'),
  (26, 'Mother', 'Mother'),
  (27, 'Mother In Law', 'Mother In Law'),
  (28, 'NA', 'NA'),
  (29, 'Nephew', 'Nephew'),
  (30, 'Niece', 'Niece'),
  (33, 'Sister', 'Sister'),
  (34, 'Sister In Law', 'Sister In Law'),
  (35, 'Son', 'Son'),
  (36, 'Spouse', 'Spouse'),
  (37, 'Uncle', 'Uncle'),
  (38, 'Grandfather', 'Grandfather'),
  (39, 'Grandchild', 'Grandchild');
-- HIFIS_PeopleRoleTypes (enum PeopleRoleTypes)
INSERT INTO hifis_peopleroletypes (id, namee, namef, stratum, activeyn) VALUES
  (3, 'Landlord', 'Landlord', 1, 'Y'),
  (11, 'Client', 'Client', 1, 'Y'),
  (12, 'Staff', 'Staff', 1, 'Y'),
  (16, 'Case Worker', 'Case Worker', 1, 'Y'),
  (15, 'Unassigned', 'Unassigned', 1, 'Y'),
  (1, 'Emergency Contact', 'Emergency Contact', 1, 'Y'),
  (17, 'Contractor Worker', 'Contractor Worker', 1, 'Y'),
  (7, 'Pharmacist', 'Pharmacist', 1, 'Y'),
  (6, 'Doctor', 'Doctor', 1, 'Y'),
  (4, 'Probation Officer', 'Probation Officer', 1, 'Y'),
  (18, 'Pi T Volunteer', 'Pi T Volunteer', 1, 'Y');
-- HIFIS_PiTDropDownActionTypes (enum PiTDropDownActionTypes)
INSERT INTO hifis_pitdropdownactiontypes (id, namee, namef) VALUES
  (1, 'Enable Question', 'Enable Question'),
  (2, 'Disable Question', 'Disable Question'),
  (3, 'Start Survey', 'Start Survey'),
  (4, 'End Survey', 'End Survey');
-- HIFIS_PiTFamilyMemberTypes (enum PitFamilyMemberTypes)
INSERT INTO hifis_pitfamilymembertypes (id, namee, namef) VALUES
  (1, 'Partner', 'Partner'),
  (2, 'Other Adult', 'Other Adult'),
  (3, 'Dependent Child', 'Dependent Child');
-- HIFIS_PiTGenderTypes (enum PiTGenderTypes)
INSERT INTO hifis_pitgendertypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'Boy Man', 'Boy Man', 1, 'Y'),
  (2, 'Girl Woman', 'Girl Woman', 1, 'Y'),
  (3, 'Two Spirit', 'Two Spirit', 1, 'Y'),
  (4, 'Transgender Girl Woman', 'Transgender Girl Woman', 1, 'Y'),
  (5, 'Transgender Boy Man', 'Transgender Boy Man', 1, 'Y'),
  (6, 'Transgender Non Binary', 'Transgender Non Binary', 1, 'Y'),
  (7, 'Not Listed', 'Not Listed', 1, 'Y');
-- HIFIS_PiTQuestionActionTypes (enum PiTQuestionActionTypes)
INSERT INTO hifis_pitquestionactiontypes (id, namee, namef) VALUES
  (1, 'Set Question Asanswered', 'Set Question Asanswered'),
  (2, 'Empty Question', 'Empty Question');
-- HIFIS_PiTQuestionCategoryTypes (enum PitQuestionCategories)
INSERT INTO hifis_pitquestioncategorytypes (id, namee, namef) VALUES
  (1, 'Core', 'Core'),
  (2, 'COH', 'COH'),
  (3, 'Local', 'Local'),
  (4, 'Screening', 'Screening'),
  (5, 'COH Core Related', 'COH Core Related');
-- HIFIS_PiTQuestionTypes (enum PitQuestionTypes)
INSERT INTO hifis_pitquestiontypes (id, namee, namef) VALUES
  (2, 'Yes No', 'Yes No'),
  (3, 'Numeric', 'Numeric'),
  (4, 'Text', 'Text'),
  (5, 'Date', 'Date'),
  (6, 'Dropdown Single', 'Dropdown Single'),
  (7, 'Dropdown Multiple', 'Dropdown Multiple'),
  (15, 'Dropdown Multiple Addition', 'Dropdown Multiple Addition'),
  (11, 'Country', 'Country'),
  (12, 'Province', 'Province'),
  (13, 'Community', 'Community'),
  (16, 'Family Member', 'Family Member'),
  (19, 'City', 'City'),
  (20, 'All Reserves Cities', 'All Reserves Cities'),
  (21, 'No Of Days', 'No Of Days'),
  (22, 'No Of Years', 'No Of Years');
-- HIFIS_PlaceTypes (enum PlaceTypes)
INSERT INTO hifis_placetypes (id, namee, namef) VALUES
  (0, 'None', 'None'),
  (1, 'School', 'School'),
  (2, 'Residential School', 'Residential School'),
  (3, 'Pharmacy', 'Pharmacy'),
  (4, 'Service Provider', 'Service Provider');
-- HIFIS_PlacementStatusTypes (enum PlacementStatusTypes)
INSERT INTO hifis_placementstatustypes (id, namee, namef) VALUES
  (1, 'Housing Not Secured', 'Housing Not Secured'),
  (2, 'Housing Secured', 'Housing Secured'),
  (3, 'Moved In', 'Moved In'),
  (4, 'Follow Ups Completed', 'Follow Ups Completed'),
  (5, 'Failed', 'Failed');
-- HIFIS_QuestionTypes (enum QuestionTypes)
INSERT INTO hifis_questiontypes (id, namee, namef) VALUES
  (1, 'Yes No', 'Yes No'),
  (2, 'Numeric', 'Numeric'),
  (3, 'Text', 'Text'),
  (4, 'Date', 'Date'),
  (5, 'Dropdown Single', 'Dropdown Single'),
  (6, 'Dropdown Multiple', 'Dropdown Multiple');
-- HIFIS_ReasonForDischargeTypes (enum ReasonForDischargeTypes)
INSERT INTO hifis_reasonfordischargetypes (id, namee, namef) VALUES
  (0, 'Default', 'Default'),
  (1, 'Admitted To Hospital Medical', 'Admitted To Hospital Medical'),
  (2, 'Admitted To Hospital Psychiatric', 'Admitted To Hospital Psychiatric'),
  (3, 'Block Book Out', 'Block Book Out'),
  (4, 'Completed Program', 'Completed Program'),
  (5, 'Continued Or Referred To Another Shelter Centre', 'Continued Or Referred To Another Shelter Centre'),
  (6, 'Deceased', 'Deceased'),
  (7, 'Detoxification', 'Detoxification'),
  (8, 'Disagreement With Rules', 'Disagreement With Rules'),
  (9, 'Expelled Barred Suspended', 'Expelled Barred Suspended'),
  (10, 'Housed Independent', 'Housed Independent'),
  (11, 'Housed Private Market', 'Housed Private Market'),
  (12, 'Housed Subsidized', 'Housed Subsidized'),
  (13, 'Housed Supportive Supported', 'Housed Supportive Supported'),
  (14, 'Left Area', 'Left Area'),
  (15, 'Moved In With Partner Family Friends Relative', 'Moved In With Partner Family Friends Relative'),
  (16, 'Needs Could Not Be Met', 'Needs Could Not Be Met'),
  (17, 'Reached Maximum Time Allowed', 'Reached Maximum Time Allowed'),
  (18, 'Recovery Program', 'Recovery Program'),
  (19, 'Returned To Partner', 'Returned To Partner'),
  (20, 'Returned To Previous Address', 'Returned To Previous Address'),
  (21, 'Went To Another Shelter', 'Went To Another Shelter'),
  (22, 'Whereabouts Unknown', 'Whereabouts Unknown'),
  (23, 'Housed Residential Care Facility', 'Housed Residential Care Facility'),
  (24, 'Treatment Program Medical', 'Treatment Program Medical'),
  (25, 'Treatment Program Psychiatric', 'Treatment Program Psychiatric'),
  (26, 'Treatment Program Substance', 'Treatment Program Substance'),
  (27, 'Corrections Jail', 'Corrections Jail'),
  (28, 'Referred To Another Program Within Agency', 'Referred To Another Program Within Agency'),
  (29, 'Ineligible For Service', 'Ineligible For Service'),
  (30, 'Returned To Street', 'Returned To Street'),
  (31, 'Close Reservation', 'Close Reservation');
-- HIFIS_ReasonForServiceTypes (enum ReasonForServiceTypes)
INSERT INTO hifis_reasonforservicetypes (id, namee, namef) VALUES
  (0, 'Default', 'Default'),
  (46, 'Storage', 'Storage'),
  (47, 'Reservations', 'Reservations'),
  (48, 'Turnaways', 'Turnaways'),
  (49, 'Housing Placement', 'Housing Placement'),
  (50, 'Case Management', 'Case Management'),
  (51, 'SPDAT', 'SPDAT'),
  (52, 'VAT', 'VAT'),
  (53, 'Goods Services', 'Goods Services');
-- HIFIS_RecurrenceTypes (enum MedicationRecurrenceTypes)
INSERT INTO hifis_recurrencetypes (id, namee, namef) VALUES
  (3, 'Morning', 'Morning'),
  (4, 'Noon', 'Noon'),
  (5, 'Evening', 'Evening'),
  (6, 'Bedtime', 'Bedtime'),
  (7, 'PRN', 'PRN');
-- HIFIS_ReservationStatusTypes (enum ReservationStatusTypes)
INSERT INTO hifis_reservationstatustypes (id, namee, namef) VALUES
  (1, 'Pending', 'Pending'),
  (2, 'Canceled', 'Canceled'),
  (3, 'No Show', 'No Show'),
  (4, 'Arrived', 'Arrived');
-- HIFIS_SPDAT_AssessmentPeriodTypes (enum SPDATAssessmentPeriodTypes)
INSERT INTO hifis_spdat_assessmentperiodtypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'Assessment1st', 'Assessment1st', 1, 'Y'),
  (2, 'Move In', 'Move In', 1, 'Y'),
  (3, 'Day Scores 30', 'Day Scores 30', 1, 'Y'),
  (4, 'Day Scores 90', 'Day Scores 90', 1, 'Y'),
  (5, 'Day Scores 180', 'Day Scores 180', 1, 'Y'),
  (6, 'Day Scores 270', 'Day Scores 270', 1, 'Y'),
  (7, 'Day Scores 365', 'Day Scores 365', 1, 'Y'),
  (8, 'Re Housing', 'Re Housing', 1, 'Y'),
  (9, 'Significant Shift In Case Plan', 'Significant Shift In Case Plan', 1, 'Y'),
  (10, 'After1Year Mark', 'After1Year Mark', 1, 'Y');
-- HIFIS_SPDAT_HousingYouthv2Types (enum SPDAT_HousingYouthv2Types)
INSERT INTO hifis_spdat_housingyouthv2types (id, namee, namef) VALUES
  (1, 'Shelters', 'Shelters'),
  (2, 'Outdoors', 'Outdoors'),
  (3, 'Transitional Housing', 'Transitional Housing'),
  (4, 'Car', 'Car'),
  (5, 'Couch Surfing', 'Couch Surfing'),
  (6, 'Other', 'Other');
-- HIFIS_ServiceProviderTypes (enum ServiceProviderTypes)
INSERT INTO hifis_serviceprovidertypes (id, namee, namef) VALUES
  (40, 'Emergency', 'Emergency'),
  (41, 'Transitional', 'Transitional'),
  (42, 'Violence Against Women', 'Violence Against Women'),
  (43, 'Other', 'Other'),
  (44, 'Non Shelter', 'Non Shelter');
-- HIFIS_ServiceRestrictionsModuleTypes (enum ServiceRestrictionModules)
INSERT INTO hifis_servicerestrictionsmoduletypes (id, namee, namef) VALUES
  (1, 'Stays', 'Stays'),
  (2, 'Food Banks', 'Food Banks'),
  (3, 'Goods', 'Goods'),
  (4, 'Services', 'Services'),
  (5, 'Group Activies', 'Group Activies');
-- HIFIS_ServiceTypes (enum ServiceTypes)
INSERT INTO hifis_servicetypes (id, namee, namef) VALUES
  (1, 'Stay', 'Stay'),
  (31, 'Goods', 'Goods'),
  (32, 'Storage', 'Storage'),
  (33, 'Reservation', 'Reservation'),
  (34, 'Turnaways', 'Turnaways'),
  (35, 'Housing', 'Housing'),
  (36, 'Food Banks', 'Food Banks'),
  (37, 'Other', 'Other'),
  (38, 'Case Management', 'Case Management'),
  (39, 'SPDAT', 'SPDAT'),
  (40, 'Housing Subsidy', 'Housing Subsidy'),
  (41, 'VAT', 'VAT'),
  (42, 'Group Activities', 'Group Activities'),
  (43, 'Housing Loss Prevention', 'Housing Loss Prevention'),
  (44, 'Diversion', 'Diversion'),
  (45, 'Service Log Contact Attempt', 'Service Log Contact Attempt'),
  (46, 'Service Log Housing Co Op', 'Service Log Housing Co Op'),
  (47, 'Delete Service Log', 'Delete Service Log');
-- HIFIS_SessionActivitiesTypes (enum SessionActivities)
INSERT INTO hifis_sessionactivitiestypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'General', 'General', 1, 'Y');
-- HIFIS_SettingTypes (enum SettingFieldTypes)
INSERT INTO hifis_settingtypes (id, namee, namef) VALUES
  (1, 'Text Box', 'Text Box'),
  (2, 'Date', 'Date'),
  (3, 'Drop Down List', 'Drop Down List'),
  (4, 'Yes No', 'Yes No'),
  (5, 'Text Area Box', 'Text Area Box'),
  (6, 'Numeric', 'Numeric'),
  (7, 'Date Time', 'Date Time'),
  (8, 'Decimal', 'Decimal'),
  (9, 'Time', 'Time'),
  (10, 'Multi Select', 'Multi Select'),
  (11, 'Attachments', 'Attachments'),
  (12, 'Currency', 'Currency'),
  (13, 'Telephone', 'Telephone');
-- HIFIS_StillInHousingTypes (enum StillInHousingTypes)
INSERT INTO hifis_stillinhousingtypes (id, namee, namef) VALUES
  (1, 'Yes', 'Yes'),
  (2, 'No', 'No'),
  (3, 'Unable To Contact', 'Unable To Contact'),
  (4, 'Client Declined Follow Up', 'Client Declined Follow Up');
-- HIFIS_StorageOutcomeTypes (enum StorageOutcomeTypes)
INSERT INTO hifis_storageoutcometypes (id, namee, namef) VALUES
  (1, 'Abandoned', 'Abandoned'),
  (2, 'Retrieved', 'Retrieved'),
  (3, 'Stolen', 'Stolen'),
  (4, 'Other', 'Other');
-- HIFIS_UserCultureTypes (enum UserCultureTypes)
INSERT INTO hifis_userculturetypes (id, namee, namef, culture) VALUES
  (2, 'en CA', 'en CA', 'en-CA'),
  (3, 'fr CA', 'fr CA', 'fr-CA');
-- HIFIS_VeteranStatesTypes (enum VenteranStateTypes)
INSERT INTO hifis_veteranstatestypes (id, namee, namef) VALUES
  (1, 'Veteran Canada', 'Veteran Canada'),
  (2, 'Veteran Allies', 'Veteran Allies'),
  (3, 'Veteran Civilian', 'Veteran Civilian'),
  (4, 'Non Veteran', 'Non Veteran'),
  (5, 'Unknown', 'Unknown');
-- HIFIS_VeteransAttributeTypes (enum VeteranAttributeTypes)
INSERT INTO hifis_veteransattributetypes (id, namee, namef) VALUES
  (1, 'Awards', 'Awards'),
  (2, 'Benefits', 'Benefits'),
  (3, 'Injuries', 'Injuries'),
  (4, 'PTSD', 'PTSD'),
  (5, 'Reserves', 'Reserves');

-- 6. Rights: HIFIS.ENUMS UserRights and GlobalUserRights (generated).
INSERT INTO hifis_rights (rightid, parentrightid, namee, namef, activeyn) VALUES
  (1, NULL, 'Root', 'Root', 'Y'),
  (1158, 1, 'Database Maintenance', 'Database Maintenance', 'Y'),
  (1019, 1, 'Access Admissions Module', 'Access Admissions Module', 'Y'),
  (964, 1, 'Admissions Bed Availability', 'Admissions Bed Availability', 'Y'),
  (266, 1, 'Reservations', 'Reservations', 'Y'),
  (267, 266, 'Reservations Add', 'Reservations Add', 'Y'),
  (268, 266, 'Reservations Edit', 'Reservations Edit', 'Y'),
  (269, 266, 'Reservations Delete', 'Reservations Delete', 'Y'),
  (272, 266, 'Reservations Clone', 'Reservations Clone', 'Y'),
  (862, 266, 'Reservations Display', 'Reservations Display', 'Y'),
  (766, 266, 'Reservations List', 'Reservations List', 'Y'),
  (767, 266, 'Reservations Client List', 'Reservations Client List', 'Y'),
  (348, 1, 'Stays', 'Stays', 'Y'),
  (354, 348, 'Stays Shelter Layout', 'Stays Shelter Layout', 'Y'),
  (350, 348, 'Stays Edit', 'Stays Edit', 'Y'),
  (351, 348, 'Stays Delete', 'Stays Delete', 'Y'),
  (863, 348, 'Stays Display', 'Stays Display', 'Y'),
  (777, 348, 'Stays List', 'Stays List', 'Y'),
  (778, 348, 'Stays Client List', 'Stays Client List', 'Y'),
  (775, 348, 'Stays Book In', 'Stays Book In', 'Y'),
  (776, 348, 'Stays Book Out', 'Stays Book Out', 'Y'),
  (1061, 348, 'Stays Express Book In', 'Stays Express Book In', 'Y'),
  (779, 348, 'Stays Tombstone', 'Stays Tombstone', 'Y'),
  (890, 348, 'Stays Allow Concurrent', 'Stays Allow Concurrent', 'Y'),
  (901, 348, 'Stays Undo Bookout', 'Stays Undo Bookout', 'Y'),
  (1018, 1, 'Manage Rooms Beds', 'Manage Rooms Beds', 'Y'),
  (996, 1, 'Audit Log', 'Audit Log', 'Y'),
  (945, 1, 'Client Information', 'Client Information', 'Y'),
  (1042, 1, 'Client Details', 'Client Details', 'Y'),
  (1043, 1, 'Client Contact Info', 'Client Contact Info', 'Y'),
  (1045, 1043, 'Client Contact Info Add', 'Client Contact Info Add', 'Y'),
  (1046, 1043, 'Client Contact Info Delete', 'Client Contact Info Delete', 'Y'),
  (1044, 1043, 'Client Contact Info List', 'Client Contact Info List', 'Y'),
  (581, 1, 'Client Appearance', 'Client Appearance', 'Y'),
  (582, 581, 'Client Appearance Edit', 'Client Appearance Edit', 'Y'),
  (583, 581, 'Client Appearance Delete', 'Client Appearance Delete', 'Y'),
  (842, 581, 'Client Appearance Display', 'Client Appearance Display', 'Y'),
  (587, 1, 'Client Language', 'Client Language', 'Y'),
  (588, 587, 'Client Language List', 'Client Language List', 'Y'),
  (589, 587, 'Client Language Add', 'Client Language Add', 'Y'),
  (590, 587, 'Client Language Delete', 'Client Language Delete', 'Y'),
  (591, 1, 'Client Vitals', 'Client Vitals', 'Y'),
  (592, 591, 'Client Vitals Display', 'Client Vitals Display', 'Y'),
  (593, 591, 'Client Vitals Add', 'Client Vitals Add', 'Y'),
  (594, 591, 'Client Vitals Edit', 'Client Vitals Edit', 'Y'),
  (1059, 1, 'Client Hide', 'Client Hide', 'Y'),
  (902, 1, 'Client Comments', 'Client Comments', 'Y'),
  (903, 902, 'Client Comments List', 'Client Comments List', 'Y'),
  (904, 902, 'Client Comments Add', 'Client Comments Add', 'Y'),
  (905, 902, 'Client Comments Edit', 'Client Comments Edit', 'Y'),
  (906, 902, 'Client Comments Delete', 'Client Comments Delete', 'Y'),
  (909, 902, 'Client Comments Display', 'Client Comments Display', 'Y'),
  (1006, 1, 'Consent', 'Consent', 'Y'),
  (1009, 1006, 'Consent Add', 'Consent Add', 'Y'),
  (1010, 1006, 'Consent Edit', 'Consent Edit', 'Y'),
  (1008, 1006, 'Consent Display', 'Consent Display', 'Y'),
  (1007, 1006, 'Consent List', 'Consent List', 'Y'),
  (1055, 1, 'Health Information', 'Health Information', 'Y'),
  (1056, 1055, 'Health Information Access', 'Health Information Access', 'Y'),
  (107, 1, 'Health', 'Health', 'Y'),
  (108, 107, 'Health Add', 'Health Add', 'Y'),
  (109, 107, 'Health Edit', 'Health Edit', 'Y'),
  (110, 107, 'Health Delete', 'Health Delete', 'Y'),
  (855, 107, 'Health Display', 'Health Display', 'Y'),
  (657, 107, 'Health Client List', 'Health Client List', 'Y'),
  (649, 107, 'Health Medication', 'Health Medication', 'Y'),
  (650, 649, 'Health Medication Add', 'Health Medication Add', 'Y'),
  (651, 649, 'Health Medication Edit', 'Health Medication Edit', 'Y'),
  (652, 649, 'Health Medication Delete', 'Health Medication Delete', 'Y'),
  (856, 649, 'Health Medication Display', 'Health Medication Display', 'Y'),
  (656, 649, 'Health Medication Client List', 'Health Medication Client List', 'Y'),
  (892, 649, 'Health Medication Refill List', 'Health Medication Refill List', 'Y'),
  (893, 649, 'Health Medication Refill Add', 'Health Medication Refill Add', 'Y'),
  (79, 1, 'Diet', 'Diet', 'Y'),
  (80, 79, 'Diet Add', 'Diet Add', 'Y'),
  (81, 79, 'Diet Edit', 'Diet Edit', 'Y'),
  (82, 79, 'Diet Delete', 'Diet Delete', 'Y'),
  (848, 79, 'Diet Display', 'Diet Display', 'Y'),
  (629, 79, 'Diet List', 'Diet List', 'Y'),
  (491, 80, 'Diet Add Desired Food Item', 'Diet Add Desired Food Item', 'Y'),
  (492, 82, 'Diet Delete Desired Food Item', 'Diet Delete Desired Food Item', 'Y'),
  (493, 80, 'Diet Add Avoided Food Item', 'Diet Add Avoided Food Item', 'Y'),
  (494, 82, 'Diet Delete Avoided Food Item', 'Diet Delete Avoided Food Item', 'Y'),
  (894, 1, 'Aboriginal Status', 'Aboriginal Status', 'Y'),
  (895, 894, 'Aboriginal Status Add', 'Aboriginal Status Add', 'Y'),
  (896, 894, 'Aboriginal Status Edit', 'Aboriginal Status Edit', 'Y'),
  (897, 894, 'Aboriginal Status Display', 'Aboriginal Status Display', 'Y'),
  (34, 1, 'Clients', 'Clients', 'Y'),
  (35, 34, 'Clients New', 'Clients New', 'Y'),
  (36, 34, 'Clients Edit', 'Clients Edit', 'Y'),
  (37, 34, 'Clients Delete', 'Clients Delete', 'Y'),
  (617, 34, 'Clients List', 'Clients List', 'Y'),
  (580, 34, 'Clients Search', 'Clients Search', 'Y'),
  (994, 1, 'Client Activity Log', 'Client Activity Log', 'Y'),
  (997, 1, 'Client Archived Information Access', 'Client Archived Information Access', 'Y'),
  (998, 1, 'Client Deceased Information Access', 'Client Deceased Information Access', 'Y'),
  (584, 1, 'Client Country', 'Client Country', 'Y'),
  (585, 584, 'Client Country Display', 'Client Country Display', 'Y'),
  (586, 584, 'Client Country Edit', 'Client Country Edit', 'Y'),
  (611, 1, 'Client Cars', 'Client Cars', 'Y'),
  (612, 611, 'Client Cars List', 'Client Cars List', 'Y'),
  (613, 611, 'Client Cars Add', 'Client Cars Add', 'Y'),
  (614, 611, 'Client Cars Edit', 'Client Cars Edit', 'Y'),
  (615, 611, 'Client Cars Delete', 'Client Cars Delete', 'Y'),
  (843, 611, 'Client Cars Display', 'Client Cars Display', 'Y'),
  (505, 1, 'Client Contacts', 'Client Contacts', 'Y'),
  (616, 505, 'Client Contacts Details', 'Client Contacts Details', 'Y'),
  (506, 505, 'Client Contacts Add', 'Client Contacts Add', 'Y'),
  (507, 505, 'Client Contacts Edit', 'Client Contacts Edit', 'Y'),
  (508, 505, 'Client Contacts Delete', 'Client Contacts Delete', 'Y'),
  (844, 505, 'Client Contacts Display', 'Client Contacts Display', 'Y'),
  (595, 1, 'Client Family', 'Client Family', 'Y'),
  (596, 595, 'Client Family Display', 'Client Family Display', 'Y'),
  (597, 595, 'Client Family Add', 'Client Family Add', 'Y'),
  (598, 595, 'Client Family Select Head', 'Client Family Select Head', 'Y'),
  (599, 595, 'Client Family Select Heads', 'Client Family Select Heads', 'Y'),
  (600, 595, 'Client Family Heads List', 'Client Family Heads List', 'Y'),
  (605, 595, 'Client Family Group Memberships', 'Client Family Group Memberships', 'Y'),
  (606, 605, 'Client Family Group Memberships Terminate', 'Client Family Group Memberships Terminate', 'Y'),
  (607, 606, 'Client Family Group Memberships Terminate Client', 'Client Family Group Memberships Terminate Client', 'Y'),
  (608, 605, 'Client Family Group Memberships Join', 'Client Family Group Memberships Join', 'Y'),
  (609, 605, 'Client Family Group Memberships Move', 'Client Family Group Memberships Move', 'Y'),
  (601, 595, 'Client Family Members', 'Client Family Members', 'Y'),
  (602, 601, 'Client Family Members Get New', 'Client Family Members Get New', 'Y'),
  (603, 601, 'Client Family Members Display', 'Client Family Members Display', 'Y'),
  (604, 601, 'Client Family Members Update', 'Client Family Members Update', 'Y'),
  (511, 1, 'Client Housing', 'Client Housing', 'Y'),
  (610, 511, 'Client Housing List', 'Client Housing List', 'Y'),
  (512, 511, 'Client Housing Add', 'Client Housing Add', 'Y'),
  (513, 511, 'Client Housing Edit', 'Client Housing Edit', 'Y'),
  (514, 511, 'Client Housing Delete', 'Client Housing Delete', 'Y'),
  (845, 511, 'Client Housing Display', 'Client Housing Display', 'Y'),
  (544, 1, 'Client Factors', 'Client Factors', 'Y'),
  (56, 544, 'Client Factors Add', 'Client Factors Add', 'Y'),
  (58, 544, 'Client Factors Edit', 'Client Factors Edit', 'Y'),
  (57, 544, 'Client Factors Delete', 'Client Factors Delete', 'Y'),
  (783, 544, 'Client Factors List', 'Client Factors List', 'Y'),
  (789, 544, 'Client Factors Behavioural', 'Client Factors Behavioural', 'Y'),
  (790, 789, 'Client Factors Behavioural Add', 'Client Factors Behavioural Add', 'Y'),
  (791, 789, 'Client Factors Behavioural Edit', 'Client Factors Behavioural Edit', 'Y'),
  (792, 789, 'Client Factors Behavioural Delete', 'Client Factors Behavioural Delete', 'Y'),
  (885, 789, 'Client Factors Behavioural Display', 'Client Factors Behavioural Display', 'Y'),
  (794, 789, 'Client Factors Behavioural List', 'Client Factors Behavioural List', 'Y'),
  (784, 544, 'Client Factors Contributing', 'Client Factors Contributing', 'Y'),
  (785, 784, 'Client Factors Contributing Add', 'Client Factors Contributing Add', 'Y'),
  (786, 784, 'Client Factors Contributing Edit', 'Client Factors Contributing Edit', 'Y'),
  (787, 784, 'Client Factors Contributing Delete', 'Client Factors Contributing Delete', 'Y'),
  (886, 784, 'Client Factors Contributing Display', 'Client Factors Contributing Display', 'Y'),
  (788, 784, 'Client Factors Contributing List', 'Client Factors Contributing List', 'Y'),
  (800, 544, 'Client Factors Life Event', 'Client Factors Life Event', 'Y'),
  (801, 800, 'Client Factors Life Event Add', 'Client Factors Life Event Add', 'Y'),
  (802, 800, 'Client Factors Life Event Edit', 'Client Factors Life Event Edit', 'Y'),
  (803, 800, 'Client Factors Life Event Delete', 'Client Factors Life Event Delete', 'Y'),
  (887, 800, 'Client Factors Life Event Display', 'Client Factors Life Event Display', 'Y'),
  (804, 800, 'Client Factors Life Event List', 'Client Factors Life Event List', 'Y'),
  (795, 544, 'Client Factors Risk', 'Client Factors Risk', 'Y'),
  (796, 795, 'Client Factors Risk Add', 'Client Factors Risk Add', 'Y'),
  (797, 795, 'Client Factors Risk Edit', 'Client Factors Risk Edit', 'Y'),
  (798, 795, 'Client Factors Risk Delete', 'Client Factors Risk Delete', 'Y'),
  (888, 795, 'Client Factors Risk Display', 'Client Factors Risk Display', 'Y'),
  (799, 795, 'Client Factors Risk List', 'Client Factors Risk List', 'Y'),
  (1025, 544, 'Client Factors Watch Concerns', 'Client Factors Watch Concerns', 'Y'),
  (1027, 1025, 'Client Factors Watch Concerns Add', 'Client Factors Watch Concerns Add', 'Y'),
  (1028, 1025, 'Client Factors Watch Concerns Edit', 'Client Factors Watch Concerns Edit', 'Y'),
  (1029, 1025, 'Client Factors Watch Concerns Delete', 'Client Factors Watch Concerns Delete', 'Y'),
  (1030, 1025, 'Client Factors Watch Concerns Display', 'Client Factors Watch Concerns Display', 'Y'),
  (1026, 1025, 'Client Factors Watch Concerns List', 'Client Factors Watch Concerns List', 'Y'),
  (1099, 1, 'Client Profile Picture', 'Client Profile Picture', 'Y'),
  (1057, 1099, 'Client Profile Picture Add', 'Client Profile Picture Add', 'Y'),
  (1100, 1099, 'Client Profile Picture Display', 'Client Profile Picture Display', 'Y'),
  (1101, 1099, 'Client Profile Picture Delete', 'Client Profile Picture Delete', 'Y'),
  (86, 1, 'Documents', 'Documents', 'Y'),
  (87, 86, 'Documents Add', 'Documents Add', 'Y'),
  (88, 86, 'Documents Edit', 'Documents Edit', 'Y'),
  (91, 86, 'Documents Delete', 'Documents Delete', 'Y'),
  (630, 86, 'Documents List', 'Documents List', 'Y'),
  (631, 86, 'Documents Photos', 'Documents Photos', 'Y'),
  (632, 86, 'Documents Upload', 'Documents Upload', 'Y'),
  (633, 86, 'Documents Downlaod', 'Documents Downlaod', 'Y'),
  (891, 86, 'Documents Confidential', 'Documents Confidential', 'Y'),
  (94, 1, 'Education', 'Education', 'Y'),
  (95, 94, 'Education Add', 'Education Add', 'Y'),
  (96, 94, 'Education Edit', 'Education Edit', 'Y'),
  (97, 94, 'Education Delete', 'Education Delete', 'Y'),
  (849, 94, 'Education Display', 'Education Display', 'Y'),
  (634, 94, 'Education List', 'Education List', 'Y'),
  (237, 1, 'Financials', 'Financials', 'Y'),
  (635, 237, 'Financials Display', 'Financials Display', 'Y'),
  (638, 237, 'Financials Assets Liabilities', 'Financials Assets Liabilities', 'Y'),
  (257, 638, 'Financials Assets Liabilities Add', 'Financials Assets Liabilities Add', 'Y'),
  (258, 638, 'Financials Assets Liabilities Edit', 'Financials Assets Liabilities Edit', 'Y'),
  (259, 638, 'Financials Assets Liabilities Delete', 'Financials Assets Liabilities Delete', 'Y'),
  (637, 237, 'Financials Expense', 'Financials Expense', 'Y'),
  (247, 637, 'Financials Expense Add', 'Financials Expense Add', 'Y'),
  (249, 637, 'Financials Expense Delete', 'Financials Expense Delete', 'Y'),
  (530, 637, 'Financials Expense Edit', 'Financials Expense Edit', 'Y'),
  (636, 237, 'Financials Income', 'Financials Income', 'Y'),
  (246, 636, 'Financials Income Add', 'Financials Income Add', 'Y'),
  (248, 636, 'Financials Income Delete', 'Financials Income Delete', 'Y'),
  (529, 636, 'Financials Income Edit', 'Financials Income Edit', 'Y'),
  (545, 1, 'Identification', 'Identification', 'Y'),
  (54, 545, 'Identification Add', 'Identification Add', 'Y'),
  (687, 545, 'Identification Edit', 'Identification Edit', 'Y'),
  (55, 545, 'Identification Delete', 'Identification Delete', 'Y'),
  (688, 545, 'Identification List', 'Identification List', 'Y'),
  (133, 1, 'Veterans', 'Veterans', 'Y'),
  (134, 133, 'Veterans Add', 'Veterans Add', 'Y'),
  (135, 133, 'Veterans Edit', 'Veterans Edit', 'Y'),
  (136, 133, 'Veterans Delete', 'Veterans Delete', 'Y'),
  (866, 133, 'Veterans Display', 'Veterans Display', 'Y'),
  (805, 133, 'Veterans List', 'Veterans List', 'Y'),
  (957, 1, 'Appointments', 'Appointments', 'Y'),
  (958, 957, 'Appointments Add', 'Appointments Add', 'Y'),
  (959, 957, 'Appointments Edit', 'Appointments Edit', 'Y'),
  (960, 957, 'Appointments Delete', 'Appointments Delete', 'Y'),
  (961, 957, 'Appointments Display', 'Appointments Display', 'Y'),
  (962, 957, 'Appointments List', 'Appointments List', 'Y'),
  (963, 957, 'Appointments Client List', 'Appointments Client List', 'Y'),
  (223, 1, 'Barred', 'Barred', 'Y'),
  (1040, 223, 'Barred Override', 'Barred Override', 'Y'),
  (224, 223, 'Barred Add', 'Barred Add', 'Y'),
  (225, 223, 'Barred Edit', 'Barred Edit', 'Y'),
  (226, 223, 'Barred Delete', 'Barred Delete', 'Y'),
  (838, 223, 'Barred Display', 'Barred Display', 'Y'),
  (552, 223, 'Barred List', 'Barred List', 'Y'),
  (546, 223, 'Barred Client List', 'Barred Client List', 'Y'),
  (898, 1, 'Block Ops', 'Block Ops', 'Y'),
  (899, 898, 'Block Ops Bookout', 'Block Ops Bookout', 'Y'),
  (317, 1, 'Bulletins', 'Bulletins', 'Y'),
  (1060, 1, 'Bulletin Attach client', 'Bulletin Attach client', 'Y'),
  (319, 317, 'Bulletins Assign All', 'Bulletins Assign All', 'Y'),
  (549, 317, 'Bulletins Close', 'Bulletins Close', 'Y'),
  (550, 317, 'Bulletins Print', 'Bulletins Print', 'Y'),
  (318, 317, 'Bulletins Add', 'Bulletins Add', 'Y'),
  (320, 317, 'Bulletins Edit', 'Bulletins Edit', 'Y'),
  (321, 317, 'Bulletins Delete', 'Bulletins Delete', 'Y'),
  (839, 317, 'Bulletins Display', 'Bulletins Display', 'Y'),
  (548, 317, 'Bulletins List', 'Bulletins List', 'Y'),
  (547, 317, 'Bulletins Client List', 'Bulletins Client List', 'Y'),
  (553, 317, 'Bulletins Home Page', 'Bulletins Home Page', 'Y'),
  (273, 1, 'Calls Visitslog', 'Calls Visitslog', 'Y'),
  (274, 273, 'Calls Visitslog Add', 'Calls Visitslog Add', 'Y'),
  (275, 273, 'Calls Visitslog Edit', 'Calls Visitslog Edit', 'Y'),
  (276, 273, 'Calls Visitslog Delete', 'Calls Visitslog Delete', 'Y'),
  (836, 273, 'Calls Visitslog Display', 'Calls Visitslog Display', 'Y'),
  (554, 273, 'Calls Visitslog List', 'Calls Visitslog List', 'Y'),
  (551, 273, 'Calls Visitslog Client List', 'Calls Visitslog Client List', 'Y'),
  (156, 1, 'Case Management', 'Case Management', 'Y'),
  (157, 156, 'Case Management Add', 'Case Management Add', 'Y'),
  (158, 156, 'Case Management Edit', 'Case Management Edit', 'Y'),
  (161, 156, 'Case Management Delete', 'Case Management Delete', 'Y'),
  (837, 156, 'Case Management Display', 'Case Management Display', 'Y'),
  (555, 156, 'Case Management Case List', 'Case Management Case List', 'Y'),
  (556, 156, 'Case Management Case Client List', 'Case Management Case Client List', 'Y'),
  (575, 156, 'Case Management Comments', 'Case Management Comments', 'Y'),
  (566, 575, 'Case Management Comments Add', 'Case Management Comments Add', 'Y'),
  (567, 575, 'Case Management Comments Edit', 'Case Management Comments Edit', 'Y'),
  (568, 575, 'Case Management Comments Delete', 'Case Management Comments Delete', 'Y'),
  (869, 575, 'Case Management Comments Display', 'Case Management Comments Display', 'Y'),
  (576, 156, 'Case Management Documents', 'Case Management Documents', 'Y'),
  (569, 576, 'Case Management Documents Add', 'Case Management Documents Add', 'Y'),
  (1109, 576, 'Case Management Documents Delete', 'Case Management Documents Delete', 'Y'),
  (577, 156, 'Case Management Sessions', 'Case Management Sessions', 'Y'),
  (870, 577, 'Case Management Sessions Details', 'Case Management Sessions Details', 'Y'),
  (558, 577, 'Case Management Sessions Add', 'Case Management Sessions Add', 'Y'),
  (559, 577, 'Case Management Sessions Edit', 'Case Management Sessions Edit', 'Y'),
  (570, 577, 'Case Management Sessions Delete', 'Case Management Sessions Delete', 'Y'),
  (557, 577, 'Case Management Sessions Display', 'Case Management Sessions Display', 'Y'),
  (578, 577, 'Case Management Sessions Appointments', 'Case Management Sessions Appointments', 'Y'),
  (560, 577, 'Case Management Sessions Appointment Add', 'Case Management Sessions Appointment Add', 'Y'),
  (561, 577, 'Case Management Sessions Appointment Edit', 'Case Management Sessions Appointment Edit', 'Y'),
  (562, 577, 'Case Management Sessions Appointment Delete', 'Case Management Sessions Appointment Delete', 'Y'),
  (871, 577, 'Case Management Sessions Appointment Display', 'Case Management Sessions Appointment Display', 'Y'),
  (579, 577, 'Case Management Sessions Comments', 'Case Management Sessions Comments', 'Y'),
  (563, 577, 'Case Management Sessions Comment Add', 'Case Management Sessions Comment Add', 'Y'),
  (564, 577, 'Case Management Sessions Comment Edit', 'Case Management Sessions Comment Edit', 'Y'),
  (565, 577, 'Case Management Sessions Comment Delete', 'Case Management Sessions Comment Delete', 'Y'),
  (889, 577, 'Case Management Sessions Comment Display', 'Case Management Sessions Comment Display', 'Y'),
  (19, 1, 'Chores', 'Chores', 'Y'),
  (20, 19, 'Chores Add', 'Chores Add', 'Y'),
  (21, 19, 'Chores Edit', 'Chores Edit', 'Y'),
  (22, 19, 'Chores Delete', 'Chores Delete', 'Y'),
  (840, 19, 'Chores Display', 'Chores Display', 'Y'),
  (571, 19, 'Chores List', 'Chores List', 'Y'),
  (907, 1, 'Client Search', 'Client Search', 'Y'),
  (908, 907, 'Client Search Hidden', 'Client Search Hidden', 'Y'),
  (72, 1, 'Conflicts', 'Conflicts', 'Y'),
  (73, 72, 'Conflicts Add', 'Conflicts Add', 'Y'),
  (74, 72, 'Conflicts Edit', 'Conflicts Edit', 'Y'),
  (75, 72, 'Conflicts Delete', 'Conflicts Delete', 'Y'),
  (847, 72, 'Conflicts Display', 'Conflicts Display', 'Y'),
  (572, 72, 'Conflicts List', 'Conflicts List', 'Y'),
  (573, 72, 'Conflicts Client List', 'Conflicts Client List', 'Y'),
  (1112, 1, 'Coordinated Access', 'Coordinated Access', 'Y'),
  (1113, 1, 'Access to Coordinated Access', 'Access to Coordinated Access', 'Y'),
  (1114, 1, 'Export BNL', 'Export BNL', 'Y'),
  (431, 1, 'Custom Tables', 'Custom Tables', 'Y'),
  (880, 431, 'Custom Tables Add', 'Custom Tables Add', 'Y'),
  (881, 431, 'Custom Tables Edit', 'Custom Tables Edit', 'Y'),
  (882, 431, 'Custom Tables Delete', 'Custom Tables Delete', 'Y'),
  (884, 431, 'Custom Tables Display', 'Custom Tables Display', 'Y'),
  (883, 431, 'Custom Tables List', 'Custom Tables List', 'Y'),
  (619, 431, 'Custom Tables Fields', 'Custom Tables Fields', 'Y'),
  (620, 619, 'Custom Tables Fields Add', 'Custom Tables Fields Add', 'Y'),
  (621, 619, 'Custom Tables Fields Edit', 'Custom Tables Fields Edit', 'Y'),
  (622, 619, 'Custom Tables Fields Delete', 'Custom Tables Fields Delete', 'Y'),
  (623, 619, 'Custom Tables Fields List', 'Custom Tables Fields List', 'Y'),
  (624, 619, 'Custom Tables Fields Drowpdowns', 'Custom Tables Fields Drowpdowns', 'Y'),
  (625, 619, 'Custom Tables Fields Dropdowns Add', 'Custom Tables Fields Dropdowns Add', 'Y'),
  (626, 619, 'Custom Tables Fields Dropdowns Edit', 'Custom Tables Fields Dropdowns Edit', 'Y'),
  (627, 619, 'Custom Tables Fields Dropdowns Delete', 'Custom Tables Fields Dropdowns Delete', 'Y'),
  (628, 619, 'Custom Tables Fields Dropdowns List', 'Custom Tables Fields Dropdowns List', 'Y'),
  (435, 431, 'Custom Tables Manage', 'Custom Tables Manage', 'Y'),
  (436, 435, 'Custom Tables Manage Generate', 'Custom Tables Manage Generate', 'Y'),
  (437, 435, 'Custom Tables Manage Alter Existing', 'Custom Tables Manage Alter Existing', 'Y'),
  (438, 435, 'Custom Tables Manage Design', 'Custom Tables Manage Design', 'Y'),
  (618, 431, 'Custom Tables Records', 'Custom Tables Records', 'Y'),
  (432, 618, 'Custom Tables Records Add', 'Custom Tables Records Add', 'Y'),
  (433, 618, 'Custom Tables Records Edit', 'Custom Tables Records Edit', 'Y'),
  (434, 618, 'Custom Tables Records Delete', 'Custom Tables Records Delete', 'Y'),
  (574, 618, 'Custom Tables Records List', 'Custom Tables Records List', 'Y'),
  (993, 1, 'Export To Excel Button', 'Export To Excel Button', 'Y'),
  (171, 1, 'Food Banks', 'Food Banks', 'Y'),
  (172, 171, 'Food Banks Add', 'Food Banks Add', 'Y'),
  (173, 171, 'Food Banks Edit', 'Food Banks Edit', 'Y'),
  (174, 171, 'Food Banks Delete', 'Food Banks Delete', 'Y'),
  (850, 171, 'Food Banks Display', 'Food Banks Display', 'Y'),
  (639, 171, 'Food Banks List', 'Food Banks List', 'Y'),
  (640, 171, 'Food Banks Client List', 'Food Banks Client List', 'Y'),
  (178, 1, 'Food Bank Items', 'Food Bank Items', 'Y'),
  (179, 178, 'Food Bank Items Add', 'Food Bank Items Add', 'Y'),
  (180, 178, 'Food Bank Items Edit', 'Food Bank Items Edit', 'Y'),
  (181, 178, 'Food Bank Items Delete', 'Food Bank Items Delete', 'Y'),
  (851, 178, 'Food Bank Items Display', 'Food Bank Items Display', 'Y'),
  (641, 178, 'Food Bank Items List', 'Food Bank Items List', 'Y'),
  (1062, 1, 'Followups', 'Followups', 'Y'),
  (663, 1, 'Follow Up Add', 'Follow Up Add', 'Y'),
  (1064, 1, 'Followup Edit', 'Followup Edit', 'Y'),
  (1065, 1, 'Followup Display', 'Followup Display', 'Y'),
  (1063, 1, 'Followup List', 'Followup List', 'Y'),
  (999, 1, 'Express GS Templates', 'Express GS Templates', 'Y'),
  (1002, 999, 'Express GS Templates Add', 'Express GS Templates Add', 'Y'),
  (1003, 999, 'Express GS Templates Edit', 'Express GS Templates Edit', 'Y'),
  (1001, 999, 'Express GS Templates Display', 'Express GS Templates Display', 'Y'),
  (1000, 999, 'Express GS Templates List', 'Express GS Templates List', 'Y'),
  (642, 139, 'Goods Services', 'Goods Services', 'Y'),
  (643, 642, 'Goods Services List', 'Goods Services List', 'Y'),
  (644, 642, 'Goods Services Client List', 'Goods Services Client List', 'Y'),
  (645, 642, 'Goods Services Add', 'Goods Services Add', 'Y'),
  (646, 642, 'Goods Services Edit', 'Goods Services Edit', 'Y'),
  (852, 642, 'Goods Services Display', 'Goods Services Display', 'Y'),
  (648, 642, 'Goods Services Comment Edit', 'Goods Services Comment Edit', 'Y'),
  (1004, 642, 'Goods Services Express Good Add', 'Goods Services Express Good Add', 'Y'),
  (1005, 642, 'Goods Services Express Service Add', 'Goods Services Express Service Add', 'Y'),
  (531, 1, 'Activity', 'Activity', 'Y'),
  (536, 531, 'Activity Jump Family', 'Activity Jump Family', 'Y'),
  (537, 531, 'Activity Duplicate', 'Activity Duplicate', 'Y'),
  (151, 531, 'Activity Add', 'Activity Add', 'Y'),
  (533, 531, 'Activity Edit', 'Activity Edit', 'Y'),
  (152, 531, 'Activity Delete', 'Activity Delete', 'Y'),
  (853, 531, 'Activity Display', 'Activity Display', 'Y'),
  (139, 1, 'Goods', 'Goods', 'Y'),
  (141, 139, 'Goods Edit', 'Goods Edit', 'Y'),
  (149, 139, 'Goods Add', 'Goods Add', 'Y'),
  (150, 139, 'Goods Delete', 'Goods Delete', 'Y'),
  (854, 139, 'Goods Display', 'Goods Display', 'Y'),
  (1011, 1, 'Group Activities', 'Group Activities', 'Y'),
  (1012, 1011, 'Group Activities List', 'Group Activities List', 'Y'),
  (1013, 1011, 'Group Activities Client List', 'Group Activities Client List', 'Y'),
  (1014, 1011, 'Group Activities Add', 'Group Activities Add', 'Y'),
  (1015, 1011, 'Group Activities Edit', 'Group Activities Edit', 'Y'),
  (1016, 1011, 'Group Activities Display', 'Group Activities Display', 'Y'),
  (194, 1, 'Housing Placements', 'Housing Placements', 'Y'),
  (195, 194, 'Housing Placements Add', 'Housing Placements Add', 'Y'),
  (196, 194, 'Housing Placements Edit', 'Housing Placements Edit', 'Y'),
  (199, 194, 'Housing Placements Delete', 'Housing Placements Delete', 'Y'),
  (666, 194, 'Housing Placements Display', 'Housing Placements Display', 'Y'),
  (658, 194, 'Housing Placements List', 'Housing Placements List', 'Y'),
  (665, 194, 'Housing Placements Client List', 'Housing Placements Client List', 'Y'),
  (659, 194, 'Housing Placements Move In', 'Housing Placements Move In', 'Y'),
  (660, 194, 'Housing Placements Secure Housing', 'Housing Placements Secure Housing', 'Y'),
  (661, 194, 'Housing Placements Search', 'Housing Placements Search', 'Y'),
  (662, 194, 'Housing Placements Attempt Add', 'Housing Placements Attempt Add', 'Y'),
  (1090, 1, 'Housing Retention', 'Housing Retention', 'Y'),
  (1091, 1090, 'Housing Retention Add', 'Housing Retention Add', 'Y'),
  (1092, 1090, 'Housing Retention Edit', 'Housing Retention Edit', 'Y'),
  (1093, 1090, 'Housing Retention Delete', 'Housing Retention Delete', 'Y'),
  (1094, 1090, 'Housing Retention List', 'Housing Retention List', 'Y'),
  (1095, 1090, 'Housing Retention Client List', 'Housing Retention Client List', 'Y'),
  (1096, 1090, 'Housing Retention Display', 'Housing Retention Display', 'Y'),
  (203, 1, 'Housing Units', 'Housing Units', 'Y'),
  (204, 203, 'Housing Units Add', 'Housing Units Add', 'Y'),
  (205, 203, 'Housing Units Edit', 'Housing Units Edit', 'Y'),
  (208, 203, 'Housing Units Delete', 'Housing Units Delete', 'Y'),
  (667, 203, 'Housing Units List', 'Housing Units List', 'Y'),
  (668, 203, 'Housing Units Display', 'Housing Units Display', 'Y'),
  (669, 203, 'Housing Units Address', 'Housing Units Address', 'Y'),
  (670, 669, 'Housing Units Address Search', 'Housing Units Address Search', 'Y'),
  (671, 670, 'Housing Units Address Search Existing', 'Housing Units Address Search Existing', 'Y'),
  (672, 669, 'Housing Units Address Set', 'Housing Units Address Set', 'Y'),
  (676, 203, 'Housing Units Landlords', 'Housing Units Landlords', 'Y'),
  (677, 676, 'Housing Units Landlords List', 'Housing Units Landlords List', 'Y'),
  (678, 203, 'Housing Units Maintenance', 'Housing Units Maintenance', 'Y'),
  (680, 678, 'Housing Units Maintenance Add', 'Housing Units Maintenance Add', 'Y'),
  (681, 678, 'Housing Units Maintenance Edit', 'Housing Units Maintenance Edit', 'Y'),
  (685, 678, 'Housing Units Maintenance Delete', 'Housing Units Maintenance Delete', 'Y'),
  (872, 678, 'Housing Units Maintenance Display', 'Housing Units Maintenance Display', 'Y'),
  (679, 678, 'Housing Units Maintenance List', 'Housing Units Maintenance List', 'Y'),
  (673, 203, 'Housing Units Photo', 'Housing Units Photo', 'Y'),
  (686, 673, 'Housing Units Photo Delete', 'Housing Units Photo Delete', 'Y'),
  (674, 673, 'Housing Units Photo Upload', 'Housing Units Photo Upload', 'Y'),
  (675, 673, 'Housing Units Photo Get', 'Housing Units Photo Get', 'Y'),
  (682, 203, 'Housing Units Subsidy', 'Housing Units Subsidy', 'Y'),
  (1041, 682, 'Housing Units Subsidy List', 'Housing Units Subsidy List', 'Y'),
  (683, 682, 'Housing Units Subsidy Add', 'Housing Units Subsidy Add', 'Y'),
  (684, 682, 'Housing Units Subsidy Delete', 'Housing Units Subsidy Delete', 'Y'),
  (1032, 682, 'Housing Units Subsidy Edit', 'Housing Units Subsidy Edit', 'Y'),
  (1031, 682, 'Housing Units Subsidy Display', 'Housing Units Subsidy Display', 'Y'),
  (1107, 1032, 'Housing Units Subsidy Edit Closed Placements', 'Housing Units Subsidy Edit Closed Placements', 'Y'),
  (1108, 1032, 'Housing Units Subsidy Edit Closed Retentions', 'Housing Units Subsidy Edit Closed Retentions', 'Y'),
  (289, 1, 'Incidents', 'Incidents', 'Y'),
  (290, 289, 'Incidents Add', 'Incidents Add', 'Y'),
  (291, 289, 'Incidents Edit', 'Incidents Edit', 'Y'),
  (294, 289, 'Incidents Delete', 'Incidents Delete', 'Y'),
  (857, 289, 'Incidents Display', 'Incidents Display', 'Y'),
  (689, 289, 'Incidents List', 'Incidents List', 'Y'),
  (690, 289, 'Incidents Client List', 'Incidents Client List', 'Y'),
  (1017, 1, 'Log On', 'Log On', 'Y'),
  (384, 1, 'Lookup Tables', 'Lookup Tables', 'Y'),
  (385, 384, 'Lookup Tables Add', 'Lookup Tables Add', 'Y'),
  (386, 384, 'Lookup Tables Edit', 'Lookup Tables Edit', 'Y'),
  (387, 384, 'Lookup Tables Delete', 'Lookup Tables Delete', 'Y'),
  (691, 384, 'Lookup Tables List', 'Lookup Tables List', 'Y'),
  (389, 384, 'Lookup Tables Sort', 'Lookup Tables Sort', 'Y'),
  (390, 384, 'Lookup Tables Confirm', 'Lookup Tables Confirm', 'Y'),
  (391, 384, 'Lookup Tables Activate Deactivate', 'Lookup Tables Activate Deactivate', 'Y'),
  (392, 384, 'Lookup Tables Cleanup', 'Lookup Tables Cleanup', 'Y'),
  (653, 649, 'Health Medication Dispensing', 'Health Medication Dispensing', 'Y'),
  (654, 653, 'Health Medication Dispensing Dispensing', 'Health Medication Dispensing Dispensing', 'Y'),
  (655, 653, 'Health Medication Dispensing Client Dispensing', 'Health Medication Dispensing Client Dispensing', 'Y'),
  (1116, 654, 'Health Medication Dispensing Dispensing Another Behalf', 'Health Medication Dispensing Dispensing Another Behalf', 'Y'),
  (279, 1, 'Messaging', 'Messaging', 'Y'),
  (280, 279, 'Messaging Send', 'Messaging Send', 'Y'),
  (284, 279, 'Messaging Edit', 'Messaging Edit', 'Y'),
  (286, 279, 'Messaging Delete', 'Messaging Delete', 'Y'),
  (692, 279, 'Messaging List', 'Messaging List', 'Y'),
  (693, 279, 'Messaging Broadcast', 'Messaging Broadcast', 'Y'),
  (694, 279, 'Messaging Print', 'Messaging Print', 'Y'),
  (285, 279, 'Messaging Read', 'Messaging Read', 'Y'),
  (938, 1, 'On The Fly Button', 'On The Fly Button', 'Y'),
  (939, 938, 'On The Fly Button Client Add', 'On The Fly Button Client Add', 'Y'),
  (940, 938, 'On The Fly Button Person Add', 'On The Fly Button Person Add', 'Y'),
  (941, 938, 'On The Fly Button Place Add', 'On The Fly Button Place Add', 'Y'),
  (1066, 1, 'Pi T', 'Pi T', 'Y'),
  (1068, 1066, 'Pi T Administrator', 'Pi T Administrator', 'Y'),
  (1069, 1066, 'Pi T Live Surveyor', 'Pi T Live Surveyor', 'Y'),
  (1070, 1066, 'Pi T Data Entry Personnelle', 'Pi T Data Entry Personnelle', 'Y'),
  (1071, 1066, 'Pi T Surveys', 'Pi T Surveys', 'Y'),
  (1072, 1066, 'Pi T Shifts', 'Pi T Shifts', 'Y'),
  (1073, 1072, 'Pi T Shifts List', 'Pi T Shifts List', 'Y'),
  (1076, 1072, 'Pi T Shifts Display', 'Pi T Shifts Display', 'Y'),
  (1074, 1072, 'Pi T Shifts Add', 'Pi T Shifts Add', 'Y'),
  (1075, 1072, 'Pi T Shifts Edit', 'Pi T Shifts Edit', 'Y'),
  (1077, 1072, 'Pi T Shifts Delete', 'Pi T Shifts Delete', 'Y'),
  (1078, 1066, 'Pi T Volunteers', 'Pi T Volunteers', 'Y'),
  (1079, 1078, 'Pi T Volunteers List', 'Pi T Volunteers List', 'Y'),
  (1082, 1078, 'Pi T Volunteers Display', 'Pi T Volunteers Display', 'Y'),
  (1080, 1078, 'Pi T Volunteers Add', 'Pi T Volunteers Add', 'Y'),
  (1081, 1078, 'Pi T Volunteers Edit', 'Pi T Volunteers Edit', 'Y'),
  (1083, 1078, 'Pi T Volunteers Delete', 'Pi T Volunteers Delete', 'Y'),
  (1084, 1066, 'Pi T Locations', 'Pi T Locations', 'Y'),
  (1085, 1084, 'Pi T Locations List', 'Pi T Locations List', 'Y'),
  (1088, 1084, 'Pi T Locations Display', 'Pi T Locations Display', 'Y'),
  (1086, 1084, 'Pi T Locations Add', 'Pi T Locations Add', 'Y'),
  (1087, 1084, 'Pi T Locations Edit', 'Pi T Locations Edit', 'Y'),
  (1089, 1084, 'Pi T Locations Delete', 'Pi T Locations Delete', 'Y'),
  (1104, 1066, 'Pi T Conduct Registry Week', 'Pi T Conduct Registry Week', 'Y'),
  (1105, 1066, 'Pi T Search Clients RW', 'Pi T Search Clients RW', 'Y'),
  (297, 1, 'People', 'People', 'Y'),
  (298, 297, 'People Add', 'People Add', 'Y'),
  (299, 297, 'People Edit', 'People Edit', 'Y'),
  (303, 297, 'People Delete', 'People Delete', 'Y'),
  (300, 297, 'People Select Photos', 'People Select Photos', 'Y'),
  (995, 1, 'Person Activity Log', 'Person Activity Log', 'Y'),
  (715, 297, 'People Address', 'People Address', 'Y'),
  (716, 715, 'People Address Add', 'People Address Add', 'Y'),
  (717, 715, 'People Address Edit', 'People Address Edit', 'Y'),
  (718, 715, 'People Address Delete', 'People Address Delete', 'Y'),
  (719, 715, 'People Address List', 'People Address List', 'Y'),
  (1047, 297, 'People Contact Info', 'People Contact Info', 'Y'),
  (1049, 1047, 'People Contact Info Add', 'People Contact Info Add', 'Y'),
  (1050, 1047, 'People Contact Info Delete', 'People Contact Info Delete', 'Y'),
  (1048, 1047, 'People Contact Info List', 'People Contact Info List', 'Y'),
  (723, 297, 'People Contacts', 'People Contacts', 'Y'),
  (724, 723, 'People Contacts Add', 'People Contacts Add', 'Y'),
  (725, 723, 'People Contacts Edit', 'People Contacts Edit', 'Y'),
  (726, 723, 'People Contacts Delete', 'People Contacts Delete', 'Y'),
  (727, 723, 'People Contacts Display', 'People Contacts Display', 'Y'),
  (699, 297, 'People Search', 'People Search', 'Y'),
  (700, 699, 'People Search Display', 'People Search Display', 'Y'),
  (701, 699, 'People Search People', 'People Search People', 'Y'),
  (720, 297, 'People Vehicles', 'People Vehicles', 'Y'),
  (301, 720, 'People Vehicles Add', 'People Vehicles Add', 'Y'),
  (722, 720, 'People Vehicles Edit', 'People Vehicles Edit', 'Y'),
  (302, 720, 'People Vehicles Delete', 'People Vehicles Delete', 'Y'),
  (721, 720, 'People Vehicles List', 'People Vehicles List', 'Y'),
  (695, 297, 'People Vitals', 'People Vitals', 'Y'),
  (697, 695, 'People Vitals Add', 'People Vitals Add', 'Y'),
  (698, 695, 'People Vitals Edit', 'People Vitals Edit', 'Y'),
  (858, 695, 'People Vitals Display', 'People Vitals Display', 'Y'),
  (1051, 297, 'People Language', 'People Language', 'Y'),
  (1052, 1051, 'People Language List', 'People Language List', 'Y'),
  (1053, 1051, 'People Language Add', 'People Language Add', 'Y'),
  (1054, 1051, 'People Language Delete', 'People Language Delete', 'Y'),
  (1097, 297, 'People Profile Picture', 'People Profile Picture', 'Y'),
  (1058, 1097, 'People Profile Picture Add', 'People Profile Picture Add', 'Y'),
  (1098, 1097, 'People Profile Picture Display', 'People Profile Picture Display', 'Y'),
  (426, 1, 'Places', 'Places', 'Y'),
  (427, 426, 'Places Add', 'Places Add', 'Y'),
  (428, 426, 'Places Edit', 'Places Edit', 'Y'),
  (429, 426, 'Places Delete', 'Places Delete', 'Y'),
  (859, 426, 'Places Display', 'Places Display', 'Y'),
  (731, 426, 'Places List', 'Places List', 'Y'),
  (730, 426, 'Places Search', 'Places Search', 'Y'),
  (732, 426, 'Places Set Address', 'Places Set Address', 'Y'),
  (356, 1, 'Programs', 'Programs', 'Y'),
  (357, 356, 'Programs Add', 'Programs Add', 'Y'),
  (358, 356, 'Programs Edit', 'Programs Edit', 'Y'),
  (359, 356, 'Programs Delete', 'Programs Delete', 'Y'),
  (860, 356, 'Programs Display', 'Programs Display', 'Y'),
  (733, 356, 'Programs List', 'Programs List', 'Y'),
  (954, 733, 'Programs List Complete', 'Programs List Complete', 'Y'),
  (738, 356, 'Programs Fixed Costs', 'Programs Fixed Costs', 'Y'),
  (739, 738, 'Programs Fixed Costs Add', 'Programs Fixed Costs Add', 'Y'),
  (740, 738, 'Programs Fixed Costs Edit', 'Programs Fixed Costs Edit', 'Y'),
  (741, 738, 'Programs Fixed Costs Delete', 'Programs Fixed Costs Delete', 'Y'),
  (734, 356, 'Programs Service Providers', 'Programs Service Providers', 'Y'),
  (735, 734, 'Programs Service Providers Add', 'Programs Service Providers Add', 'Y'),
  (736, 734, 'Programs Service Providers Edit', 'Programs Service Providers Edit', 'Y'),
  (737, 734, 'Programs Service Providers Delete', 'Programs Service Providers Delete', 'Y'),
  (211, 1, 'Questionnaire', 'Questionnaire', 'Y'),
  (212, 211, 'Questionnaire Add', 'Questionnaire Add', 'Y'),
  (213, 211, 'Questionnaire Edit', 'Questionnaire Edit', 'Y'),
  (214, 211, 'Questionnaire Delete', 'Questionnaire Delete', 'Y'),
  (742, 211, 'Questionnaire List', 'Questionnaire List', 'Y'),
  (749, 211, 'Questionnaire Answers', 'Questionnaire Answers', 'Y'),
  (750, 749, 'Questionnaire Answers Add', 'Questionnaire Answers Add', 'Y'),
  (751, 749, 'Questionnaire Answers Edit', 'Questionnaire Answers Edit', 'Y'),
  (752, 749, 'Questionnaire Answers Delete', 'Questionnaire Answers Delete', 'Y'),
  (753, 749, 'Questionnaire Answers List', 'Questionnaire Answers List', 'Y'),
  (754, 211, 'Questionnaire Client', 'Questionnaire Client', 'Y'),
  (755, 754, 'Questionnaire Client Add', 'Questionnaire Client Add', 'Y'),
  (756, 754, 'Questionnaire Client View', 'Questionnaire Client View', 'Y'),
  (757, 754, 'Questionnaire Client Delete', 'Questionnaire Client Delete', 'Y'),
  (758, 754, 'Questionnaire Client List', 'Questionnaire Client List', 'Y'),
  (1115, 754, 'Questionnaire Client Edit', 'Questionnaire Client Edit', 'Y'),
  (744, 211, 'Questionnaire Drop Downs', 'Questionnaire Drop Downs', 'Y'),
  (745, 744, 'Questionnaire Drop Downs Add', 'Questionnaire Drop Downs Add', 'Y'),
  (746, 744, 'Questionnaire Drop Downs Edit', 'Questionnaire Drop Downs Edit', 'Y'),
  (747, 744, 'Questionnaire Drop Downs Delete', 'Questionnaire Drop Downs Delete', 'Y'),
  (748, 744, 'Questionnaire Drop Downs List', 'Questionnaire Drop Downs List', 'Y'),
  (218, 211, 'Questionnaire Questions', 'Questionnaire Questions', 'Y'),
  (219, 218, 'Questionnaire Questions Add', 'Questionnaire Questions Add', 'Y'),
  (220, 218, 'Questionnaire Questions Edit', 'Questionnaire Questions Edit', 'Y'),
  (221, 218, 'Questionnaire Questions Delete', 'Questionnaire Questions Delete', 'Y'),
  (743, 218, 'Questionnaire Questions List', 'Questionnaire Questions List', 'Y'),
  (313, 1, 'Report Manager', 'Report Manager', 'Y'),
  (759, 313, 'Report Manager Manager', 'Report Manager Manager', 'Y'),
  (760, 313, 'Report Manager Generate', 'Report Manager Generate', 'Y'),
  (761, 313, 'Report Manager Display', 'Report Manager Display', 'Y'),
  (762, 313, 'Report Manager Upload', 'Report Manager Upload', 'Y'),
  (764, 313, 'Report Manager Download', 'Report Manager Download', 'Y'),
  (765, 313, 'Report Manager Edit', 'Report Manager Edit', 'Y'),
  (763, 313, 'Report Manager Delete', 'Report Manager Delete', 'Y'),
  (1110, 1, 'Report Manager Update', 'Report Manager Update', 'Y'),
  (1127, 1, 'Report Manager New Report', 'Report Manager New Report', 'Y'),
  (333, 1, 'Service Providers', 'Service Providers', 'Y'),
  (334, 333, 'Service Providers Add', 'Service Providers Add', 'Y'),
  (335, 333, 'Service Providers Edit', 'Service Providers Edit', 'Y'),
  (336, 333, 'Service Providers Delete', 'Service Providers Delete', 'Y'),
  (768, 333, 'Service Providers Display', 'Service Providers Display', 'Y'),
  (769, 333, 'Service Providers List', 'Service Providers List', 'Y'),
  (950, 335, 'Service Providers Edit Other S Ps', 'Service Providers Edit Other S Ps', 'Y'),
  (770, 333, 'Service Providers Rooms Beds', 'Service Providers Rooms Beds', 'Y'),
  (772, 770, 'Service Providers Rooms Beds Add', 'Service Providers Rooms Beds Add', 'Y'),
  (773, 770, 'Service Providers Rooms Beds Edit', 'Service Providers Rooms Beds Edit', 'Y'),
  (774, 770, 'Service Providers Rooms Beds Delete', 'Service Providers Rooms Beds Delete', 'Y'),
  (771, 770, 'Service Providers Rooms Beds List', 'Service Providers Rooms Beds List', 'Y'),
  (943, 910, 'SPDAT Access', 'SPDAT Access', 'Y'),
  (910, 1, 'SPDAT', 'SPDAT', 'Y'),
  (911, 910, 'SPDAT V3 Add', 'SPDAT V3 Add', 'Y'),
  (955, 910, 'SPDAT V4 Add', 'SPDAT V4 Add', 'Y'),
  (915, 910, 'SPDAT List', 'SPDAT List', 'Y'),
  (916, 910, 'SPDAT Client List', 'SPDAT Client List', 'Y'),
  (912, 910, 'SPDAT V3 Edit', 'SPDAT V3 Edit', 'Y'),
  (913, 910, 'SPDAT V3 Delete', 'SPDAT V3 Delete', 'Y'),
  (914, 910, 'SPDAT V3 Display', 'SPDAT V3 Display', 'Y'),
  (1187, 910, 'SPDAT V4 Delete', 'SPDAT V4 Delete', 'Y'),
  (1188, 910, 'SPDAT V4 Display', 'SPDAT V4 Display', 'Y'),
  (1189, 910, 'SPDAT V4 Edit', 'SPDAT V4 Edit', 'Y'),
  (917, 1, 'F SPDAT', 'F SPDAT', 'Y'),
  (918, 917, 'F SPDAT V1 Add', 'F SPDAT V1 Add', 'Y'),
  (956, 917, 'F SPDAT V2 Add', 'F SPDAT V2 Add', 'Y'),
  (919, 917, 'F SPDAT V1 Edit', 'F SPDAT V1 Edit', 'Y'),
  (920, 917, 'F SPDAT V1 Delete', 'F SPDAT V1 Delete', 'Y'),
  (921, 917, 'F SPDAT V1 Display', 'F SPDAT V1 Display', 'Y'),
  (1178, 917, 'F SPDAT V2 Delete', 'F SPDAT V2 Delete', 'Y'),
  (1179, 917, 'F SPDAT V2 Display', 'F SPDAT V2 Display', 'Y'),
  (1180, 917, 'F SPDAT V2 Edit', 'F SPDAT V2 Edit', 'Y'),
  (970, 1, 'Y SPDAT', 'Y SPDAT', 'Y'),
  (971, 970, 'Y SPDAT V1 Add', 'Y SPDAT V1 Add', 'Y'),
  (972, 970, 'Y SPDAT V1 Edit', 'Y SPDAT V1 Edit', 'Y'),
  (973, 970, 'Y SPDAT V1 Delete', 'Y SPDAT V1 Delete', 'Y'),
  (974, 970, 'Y SPDAT V1 Display', 'Y SPDAT V1 Display', 'Y'),
  (924, 1, 'VI SPDAT', 'VI SPDAT', 'Y'),
  (925, 924, 'VI SPDAT V1 Add', 'VI SPDAT V1 Add', 'Y'),
  (951, 924, 'VI SPDAT V2 Add', 'VI SPDAT V2 Add', 'Y'),
  (1142, 924, 'VI SPDAT V3 Add', 'VI SPDAT V3 Add', 'Y'),
  (929, 924, 'VI SPDAT List', 'VI SPDAT List', 'Y'),
  (930, 924, 'VI SPDAT Client List', 'VI SPDAT Client List', 'Y'),
  (926, 924, 'VI SPDAT V1 Edit', 'VI SPDAT V1 Edit', 'Y'),
  (927, 924, 'VI SPDAT V1 Delete', 'VI SPDAT V1 Delete', 'Y'),
  (928, 924, 'VI SPDAT V1 Display', 'VI SPDAT V1 Display', 'Y'),
  (1184, 924, 'VI SPDAT V2 Delete', 'VI SPDAT V2 Delete', 'Y'),
  (1185, 924, 'VI SPDAT V2 Display', 'VI SPDAT V2 Display', 'Y'),
  (1186, 924, 'VI SPDAT V2 Edit', 'VI SPDAT V2 Edit', 'Y'),
  (1143, 924, 'VI SPDAT V3 Edit', 'VI SPDAT V3 Edit', 'Y'),
  (1144, 924, 'VI SPDAT V3 Delete', 'VI SPDAT V3 Delete', 'Y'),
  (1145, 924, 'VI SPDAT V3 Display', 'VI SPDAT V3 Display', 'Y'),
  (931, 1, 'F VI SPDAT', 'F VI SPDAT', 'Y'),
  (932, 931, 'F VI SPDAT V1 Add', 'F VI SPDAT V1 Add', 'Y'),
  (952, 931, 'F VI SPDAT V2 Add', 'F VI SPDAT V2 Add', 'Y'),
  (1149, 931, 'F VI SPDAT V3 Add', 'F VI SPDAT V3 Add', 'Y'),
  (933, 931, 'F VI SPDAT V1 Edit', 'F VI SPDAT V1 Edit', 'Y'),
  (934, 931, 'F VI SPDAT V1 Delete', 'F VI SPDAT V1 Delete', 'Y'),
  (935, 931, 'F VI SPDAT V1 Display', 'F VI SPDAT V1 Display', 'Y'),
  (1181, 931, 'F VI SPDAT V2 Delete', 'F VI SPDAT V2 Delete', 'Y'),
  (1182, 931, 'F VI SPDAT V2 Display', 'F VI SPDAT V2 Display', 'Y'),
  (1183, 931, 'F VI SPDAT V2 Edit', 'F VI SPDAT V2 Edit', 'Y'),
  (1150, 931, 'F VI SPDAT V3 Edit', 'F VI SPDAT V3 Edit', 'Y'),
  (1151, 931, 'F VI SPDAT V3 Delete', 'F VI SPDAT V3 Delete', 'Y'),
  (1152, 931, 'F VI SPDAT V3 Display', 'F VI SPDAT V3 Display', 'Y'),
  (977, 1, 'Y VI SPDAT', 'Y VI SPDAT', 'Y'),
  (978, 977, 'Y VI SPDAT V1 Add', 'Y VI SPDAT V1 Add', 'Y'),
  (1135, 977, 'Y VI SPDAT V2 Add', 'Y VI SPDAT V2 Add', 'Y'),
  (979, 977, 'Y VI SPDAT V1 Edit', 'Y VI SPDAT V1 Edit', 'Y'),
  (980, 977, 'Y VI SPDAT V1 Delete', 'Y VI SPDAT V1 Delete', 'Y'),
  (981, 977, 'Y VI SPDAT V1 Display', 'Y VI SPDAT V1 Display', 'Y'),
  (1136, 977, 'Y VI SPDAT V2 Edit', 'Y VI SPDAT V2 Edit', 'Y'),
  (1137, 977, 'Y VI SPDAT V2 Delete', 'Y VI SPDAT V2 Delete', 'Y'),
  (1138, 977, 'Y VI SPDAT V2 Display', 'Y VI SPDAT V2 Display', 'Y'),
  (9, 1, 'JD VI SPDAT', 'JD VI SPDAT', 'Y'),
  (127, 1, 'Storage', 'Storage', 'Y'),
  (128, 127, 'Storage Add', 'Storage Add', 'Y'),
  (129, 127, 'Storage Edit', 'Storage Edit', 'Y'),
  (130, 127, 'Storage Delete', 'Storage Delete', 'Y'),
  (864, 127, 'Storage Display', 'Storage Display', 'Y'),
  (780, 127, 'Storage List', 'Storage List', 'Y'),
  (781, 127, 'Storage Client List', 'Storage Client List', 'Y'),
  (187, 1, 'Turnaways', 'Turnaways', 'Y'),
  (188, 187, 'Turnaways Add', 'Turnaways Add', 'Y'),
  (189, 187, 'Turnaways Edit', 'Turnaways Edit', 'Y'),
  (190, 187, 'Turnaways Delete', 'Turnaways Delete', 'Y'),
  (865, 187, 'Turnaways Display', 'Turnaways Display', 'Y'),
  (782, 187, 'Turnaways List', 'Turnaways List', 'Y'),
  (965, 187, 'Turnaways Bed Availability', 'Turnaways Bed Availability', 'Y'),
  (1117, 1, 'Diversion', 'Diversion', 'Y'),
  (1118, 1117, 'Diversion Add', 'Diversion Add', 'Y'),
  (1119, 1117, 'Diversion Edit', 'Diversion Edit', 'Y'),
  (1120, 1117, 'Diversion Delete', 'Diversion Delete', 'Y'),
  (1121, 1117, 'Diversion List', 'Diversion List', 'Y'),
  (1122, 1117, 'Diversion Client List', 'Diversion Client List', 'Y'),
  (1123, 1117, 'Diversion Display', 'Diversion Display', 'Y'),
  (1155, 1117, 'Diversion Work Flow Steps', 'Diversion Work Flow Steps', 'Y'),
  (1132, 1155, 'Diversion Work Flow Steps Edit', 'Diversion Work Flow Steps Edit', 'Y'),
  (1133, 1155, 'Diversion Work Flow Steps List', 'Diversion Work Flow Steps List', 'Y'),
  (1156, 1117, 'Diversion Work Flow Add', 'Diversion Work Flow Add', 'Y'),
  (1157, 1117, 'Diversion Work Flow Edit', 'Diversion Work Flow Edit', 'Y'),
  (1126, 1, 'Encampment', 'Encampment', 'Y'),
  (1159, 1126, 'Encampment Add', 'Encampment Add', 'Y'),
  (1160, 1126, 'Encampment Display', 'Encampment Display', 'Y'),
  (1161, 1126, 'Encampment Edit', 'Encampment Edit', 'Y'),
  (1162, 1126, 'Encampment Manage', 'Encampment Manage', 'Y'),
  (1163, 1, 'Encampments List', 'Encampments List', 'Y'),
  (1125, 1, 'Outreach', 'Outreach', 'Y'),
  (1164, 1125, 'Outreach Records List', 'Outreach Records List', 'Y'),
  (324, 1, 'Users', 'Users', 'Y'),
  (325, 324, 'Users Add', 'Users Add', 'Y'),
  (326, 324, 'Users Edit', 'Users Edit', 'Y'),
  (327, 324, 'Users Delete', 'Users Delete', 'Y'),
  (874, 324, 'Users Display', 'Users Display', 'Y'),
  (1022, 324, 'Users Activity Log', 'Users Activity Log', 'Y'),
  (810, 324, 'Users List', 'Users List', 'Y'),
  (811, 324, 'Users Profile Edit', 'Users Profile Edit', 'Y'),
  (812, 324, 'Users Contacts', 'Users Contacts', 'Y'),
  (948, 324, 'Users Complete List', 'Users Complete List', 'Y'),
  (817, 324, 'Users Admin', 'Users Admin', 'Y'),
  (818, 817, 'Users Admin Dashboard', 'Users Admin Dashboard', 'Y'),
  (819, 817, 'Users Admin Deactivate Account', 'Users Admin Deactivate Account', 'Y'),
  (820, 817, 'Users Admin Reset Account', 'Users Admin Reset Account', 'Y'),
  (821, 817, 'Users Admin Unlock Account', 'Users Admin Unlock Account', 'Y'),
  (822, 817, 'Users Admin Log Off Account', 'Users Admin Log Off Account', 'Y'),
  (991, 1, 'Application Settings', 'Application Settings', 'Y'),
  (992, 1, 'Data Export', 'Data Export', 'Y'),
  (1106, 1, 'Client Service Delete', 'Client Service Delete', 'Y'),
  (824, 324, 'Users Rights', 'Users Rights', 'Y'),
  (825, 824, 'Users Rights Add', 'Users Rights Add', 'Y'),
  (826, 824, 'Users Rights Edit', 'Users Rights Edit', 'Y'),
  (813, 324, 'Users Templates', 'Users Templates', 'Y'),
  (814, 813, 'Users Templates Add', 'Users Templates Add', 'Y'),
  (815, 813, 'Users Templates Edit', 'Users Templates Edit', 'Y'),
  (875, 813, 'Users Templates Display', 'Users Templates Display', 'Y'),
  (816, 813, 'Users Templates List', 'Users Templates List', 'Y'),
  (984, 1, 'VAT', 'VAT', 'Y'),
  (985, 984, 'VAT Add', 'VAT Add', 'Y'),
  (986, 984, 'VAT Edit', 'VAT Edit', 'Y'),
  (987, 984, 'VAT Delete', 'VAT Delete', 'Y'),
  (988, 984, 'VAT Display', 'VAT Display', 'Y'),
  (989, 984, 'VAT List', 'VAT List', 'Y'),
  (990, 984, 'VAT Client List', 'VAT Client List', 'Y'),
  (1111, 984, 'VAT Recalculate', 'VAT Recalculate', 'Y'),
  (229, 1, 'Waiting List', 'Waiting List', 'Y'),
  (230, 229, 'Waiting List Add', 'Waiting List Add', 'Y'),
  (231, 229, 'Waiting List Edit', 'Waiting List Edit', 'Y'),
  (234, 229, 'Waiting List Delete', 'Waiting List Delete', 'Y'),
  (867, 229, 'Waiting List Display', 'Waiting List Display', 'Y'),
  (807, 229, 'Waiting List List', 'Waiting List List', 'Y'),
  (232, 229, 'Waiting List Clients Add', 'Waiting List Clients Add', 'Y'),
  (806, 229, 'Waiting List Clients Edit', 'Waiting List Clients Edit', 'Y'),
  (233, 229, 'Waiting List Clients Delete', 'Waiting List Clients Delete', 'Y'),
  (868, 229, 'Waiting List Clients Display', 'Waiting List Clients Display', 'Y'),
  (809, 229, 'Waiting List Clients List', 'Waiting List Clients List', 'Y'),
  (808, 229, 'Waiting List Front Desk List', 'Waiting List Front Desk List', 'Y'),
  (879, NULL, 'Global Root', 'Global Root', 'Y');

-- Generic lookup tables (they have Stratum and a <table>_SP subscription table); 11, 26 and 176 are the IDs that
-- HIFIS.ENUMS LookupTables names.
INSERT INTO hifis_lookuptables (lookuptablesid, keynamee, keynamef, tablename, excludeyn, moduleusedin, customtableallowedyn) VALUES
  (11,  'House Types', 'Types de logement', 'HIFIS_HouseTypes', 'N', 'Housing', 'Y'),
  (26,  'Group Role Types', 'Types de rôle dans le groupe', 'HIFIS_GroupRoleTypes', 'N', 'Family', 'Y'),
  (176, 'Session Activities Types', 'Types d''activités de session', 'HIFIS_SessionActivitiesTypes', 'N', 'Case Management', 'Y'),
  (201, 'Bulletin Priority Types', 'Types de priorité des bulletins', 'HIFIS_BulletinPriorityTypes', 'N', 'Bulletins', 'Y'),
  (202, 'Case State Types', 'Types d''état du dossier', 'HIFIS_CaseStateTypes', 'N', 'Case Management', 'Y'),
  (203, 'Client Racial Identity Types', 'Types d''identité raciale', 'HIFIS_ClientRacialIdentityTypes', 'N', 'Clients', 'Y'),
  (204, 'Gender Types', 'Types de genre', 'HIFIS_GenderTypes', 'N', 'Clients', 'Y'),
  (205, 'Geo Region Types', 'Types de région géographique', 'HIFIS_GeoRegionTypes', 'N', 'Administration', 'Y'),
  (206, 'Mandatory Module Types', 'Types de module obligatoire', 'HIFIS_MandatoryModuleTypes', 'N', 'Administration', 'Y'),
  (207, 'Module Types', 'Types de module', 'HIFIS_ModuleTypes', 'N', 'Administration', 'Y'),
  (208, 'Organization Attribute Types', 'Types d''attribut d''organisme', 'HIFIS_OrgAttributeTypes', 'N', 'Service Providers', 'Y'),
  (209, 'People Role Types', 'Types de rôle des personnes', 'HIFIS_PeopleRoleTypes', 'N', 'People', 'Y'),
  (210, 'PiT Gender Types', 'Types de genre (PiT)', 'HIFIS_PiTGenderTypes', 'N', 'PiT Count', 'Y'),
  (211, 'SPDAT Assessment Category Types', 'Types de catégorie d''évaluation SPDAT', 'HIFIS_SPDAT_AssessmentCategoryTypes', 'N', 'SPDAT', 'Y'),
  (212, 'SPDAT Assessment Period Types', 'Types de période d''évaluation SPDAT', 'HIFIS_SPDAT_AssessmentPeriodTypes', 'N', 'SPDAT', 'Y'),
  (213, 'SPDAT Common Place Types', 'Types de lieu commun SPDAT', 'HIFIS_SPDAT_CommonPlaceTypes', 'N', 'SPDAT', 'Y'),
  (214, 'SPDAT Health Care Types', 'Types de soins de santé SPDAT', 'HIFIS_SPDAT_HealthCareTypes', 'N', 'SPDAT', 'Y'),
  (215, 'SPDAT Pre-Screen Period Types', 'Types de période de présélection SPDAT', 'HIFIS_SPDAT_PreScreenPeriodTypes', 'N', 'SPDAT', 'Y'),
  (216, 'VAT Assessment Category Types', 'Types de catégorie d''évaluation VAT', 'HIFIS_VAT_AssessmentCategoryTypes', 'N', 'VAT', 'Y'),
  (217, 'VAT Assessment Period Types', 'Types de période d''évaluation VAT', 'HIFIS_VAT_AssessmentPeriodTypes', 'N', 'VAT', 'Y'),
  (218, 'VAT Common Place Types', 'Types de lieu commun VAT', 'HIFIS_VAT_CommonPlaceTypes', 'N', 'VAT', 'Y'),
  (219, 'VAT Health Care Types', 'Types de soins de santé VAT', 'HIFIS_VAT_HealthCareTypes', 'N', 'VAT', 'Y'),
  (220, 'VAT History of Housing Types', 'Types d''historique de logement VAT', 'HIFIS_VAT_HistoryofHousingTypes', 'N', 'VAT', 'Y'),
  (221, 'VAT Pre-Screen Period Types', 'Types de période de présélection VAT', 'HIFIS_VAT_PreScreenPeriodTypes', 'N', 'VAT', 'Y');

-- Custom tables can be attached to every module (b.cs lists the module types with CustomTableAllowedYN = 'Y').
UPDATE hifis_moduletypes SET customtableallowedyn = 'Y';

-- Application settings the code reads by key (ApplicationSettingsBusinessRules, RegistrationBusinessRules,
-- BaseBusinessRules.GetGUID, AuthenticationService.ValidateUser -> ApplicationSettings); 1-5 are HIFIS.ENUMS HIFISSettings.
-- Setting types: HIFIS.ENUMS SettingFieldTypes (1 text box, 4 yes/no, 5 text area, 6 numeric).
INSERT INTO hifis_settings (settingid, settingkey, settingvalue, settingtypeid, namee, namef, activeyn, editableyn, lastupdateddate) VALUES
  (1,  'ChildrenMaxAge', '15', 6, 'Children maximum age', 'Âge maximal des enfants', 'Y', 'Y', LOCALTIMESTAMP),
  (2,  'YouthMaxAge', '24', 6, 'Youth maximum age', 'Âge maximal des jeunes', 'Y', 'Y', LOCALTIMESTAMP),
  (3,  'FamilyHeadMinimumAge', '16', 6, 'Family head minimum age', 'Âge minimal du chef de famille', 'Y', 'Y', LOCALTIMESTAMP),
  (4,  'HIFISImplementationCode', '', 1, 'HIFIS implementation code', 'Code d''implantation de SISA', 'Y', 'N', LOCALTIMESTAMP),
  (5,  'OrgIdOfInstallation', '1', 6, 'Organization of the installation', 'Organisme de l''installation', 'Y', 'N', LOCALTIMESTAMP),
  (6,  'TwoFactorAuth_key', 'False', 4, 'Two-factor authentication', 'Authentification à deux facteurs', 'Y', 'Y', LOCALTIMESTAMP),
  (7,  'PasswordAgeLimit', '90', 6, 'Password age limit (days)', 'Âge maximal du mot de passe (jours)', 'Y', 'Y', LOCALTIMESTAMP),
  (8,  'PasswordComplexityHelp', 'Passwords must be at least 6 characters long.', 5, 'Password complexity help', 'Aide sur la complexité du mot de passe', 'Y', 'Y', LOCALTIMESTAMP),
  (9,  'EULAAcceptance_Key', 'False', 4, 'End-user licence agreement accepted', 'Contrat de licence accepté', 'Y', 'N', LOCALTIMESTAMP),
  (10, 'DatabaseGUID_Key', gen_random_uuid()::text, 1, 'Database GUID', 'GUID de la base de données', 'Y', 'N', LOCALTIMESTAMP),
  (11, 'DatabaseSiteID_Key', '', 1, 'Database site ID', 'ID du site de la base de données', 'Y', 'N', LOCALTIMESTAMP),
  (12, 'InstanceInfo_Key', '', 1, 'Instance information', 'Information sur l''instance', 'Y', 'N', LOCALTIMESTAMP),
  (13, 'RegHash_Key', '', 1, 'Registration hash', 'Hachage d''inscription', 'Y', 'N', LOCALTIMESTAMP),
  (14, 'DefaultFileNumber_Key', 'False', 4, 'Default file number', 'Numéro de dossier par défaut', 'Y', 'Y', LOCALTIMESTAMP);

-- The labels the code reads from HIFIS_Labels by key (Helper.GetLabel, BaseBusinessRules.GetLabel).
INSERT INTO hifis_labels (searchkey, namee, namef) VALUES
  ('hdrComment', 'Comment:', 'Commentaire :'),
  ('hdrDate', 'Date:', 'Date :'),
  ('hdrUser', 'User:', 'Utilisateur :'),
  ('msgClientDefaultPictureDescription', 'Default picture', 'Photo par défaut'),
  ('msgConcurencyConflict', 'Another user changed this record after you opened it. Changed by:', 'Un autre utilisateur a modifié cet enregistrement après que vous l''avez ouvert. Modifié par :'),
  ('msgClientIsHeadOfOtherFamily', 'The client is already the head of another family.', 'Le client est déjà chef d''une autre famille.'),
  ('msgClientIsHeadOfOtherFamilyLeaving', 'The client is the head of another family: choose who replaces them before they leave it.', 'Le client est chef d''une autre famille : choisissez qui le remplace avant qu''il la quitte.'),
  ('msgClientIsMemberOfOtherFamily', 'The client is already a member of another family.', 'Le client est déjà membre d''une autre famille.'),
  ('msgReplacementNotFound', 'The replacement head of the family was not found.', 'Le remplaçant du chef de famille est introuvable.');

-- One cluster and its service provider.
INSERT INTO hifis_cluster (clusterid, name, enforceconsentyn, consentexpirydays, enablesharingyn, restrictclientsearchyn,
    triggerminageconsent, enableattestationyn, registrationid, inactivitythreshold, housinginactivitythreshold,
    shelterstaysinhousingyn, diversionfollowupdays) VALUES
  (1, 'HIFIS', 'N', 365, 'N', 'N', 16, 'N', NULL, 90, 90, 'N', 30);

INSERT INTO hifis_organizations (organizationid, clusterid, name, activeyn, allowconcurrentstaysyn, pointofserviceyn, privacyyn,
    canseemaleyn, canseefemaleyn, canseeyouthyn, canseechildrenyn, bedviewexpandedyn, childhoodage, youthage, seniorage,
    familyheadagemin, serviceprovidertypeid, lastupdatedby) VALUES
  (1, 1, 'HIFIS Service Provider', 'Y', 'N', 'Y', 'N', 'Y', 'Y', 'Y', 'Y', 'N', 15, 24, 65, 16, 40, 1);

-- The organization uses every value of the generic lookup tables seeded above, in ID order.
DO $$
DECLARE t text;
BEGIN
  FOREACH t IN ARRAY ARRAY['bulletinprioritytypes', 'casestatetypes', 'clientracialidentitytypes', 'gendertypes', 'grouproletypes',
      'moduletypes', 'peopleroletypes', 'pitgendertypes', 'sessionactivitiestypes', 'spdat_assessmentperiodtypes'] LOOP
    EXECUTE format('INSERT INTO hifis_%s_sp (lookupid, orgid, sequence) SELECT id, 1, row_number() OVER (ORDER BY id) FROM hifis_%s', t, t);
  END LOOP;
END $$;

-- People: the anonymous walk-in client (PersonID 1, ClientID 1) and the administrator (PersonID 2).
INSERT INTO hifis_people (personid, clusterid, firstname, lastname, gendertypeid, dobdatefirmyn, metadatasearch, activeyn,
    createdby, createddate, lastupdatedby, lastupdateddate) VALUES
  (1, 1, 'Anonymous', 'Walk-In', 5, 'N', 'Anonymous Walk-In', 'Y', 1, LOCALTIMESTAMP, 1, LOCALTIMESTAMP),
  (2, 1, 'HIFIS', 'Administrator', 6, 'N', 'HIFIS Administrator', 'Y', 1, LOCALTIMESTAMP, 1, LOCALTIMESTAMP);

INSERT INTO hifis_clients (clientid, personid, clientstatetypeid, clienthousingstatustypeid, deathdateaproxyn, isstealthyn,
    disabilityyn, medicalertyn, infoverifiedyn, ischronicallyhomelessyn, lastupdateddate, createddate) VALUES
  (1, 1, 1, 4, 'N', 'N', 'N', 'N', 'N', 'N', LOCALTIMESTAMP, LOCALTIMESTAMP);

INSERT INTO hifis_people_peopleroles (personid, peopleroletypeid, datestart) VALUES (2, 12, LOCALTIMESTAMP);

-- The administrator's membership account ("Admin" / "Hifis4-Admin").
INSERT INTO aspnet_applications (applicationname, loweredapplicationname, applicationid)
VALUES ('HIFIS', 'hifis', '5a1ca804-19cc-4701-9384-637055611d11')
ON CONFLICT (loweredapplicationname) DO NOTHING;

INSERT INTO aspnet_users (applicationid, userid, username, loweredusername, isanonymous, lastactivitydate)
SELECT applicationid, '4449f613-e8a0-42b1-975c-df9385da44bd', 'Admin', 'admin', false, CAST(now() AT TIME ZONE 'UTC' AS timestamp)
FROM aspnet_applications WHERE loweredapplicationname = 'hifis';

INSERT INTO aspnet_membership (applicationid, userid, password, passwordformat, passwordsalt, isapproved, islockedout,
    createdate, lastlogindate, lastpasswordchangeddate, lastlockoutdate, failedpasswordattemptcount,
    failedpasswordattemptwindowstart, failedpasswordanswerattemptcount, failedpasswordanswerattemptwindowstart)
SELECT applicationid, '4449f613-e8a0-42b1-975c-df9385da44bd',
    encode(sha256(decode('D4pIRGzuwoaCeXzigQ9dLg==', 'base64') || convert_to('Hifis4-Admin', 'UTF8')), 'base64'),
    1, 'D4pIRGzuwoaCeXzigQ9dLg==', true, false,
    CAST(now() AT TIME ZONE 'UTC' AS timestamp), '1754-01-01', CAST(now() AT TIME ZONE 'UTC' AS timestamp), '1754-01-01', 0,
    '1754-01-01', 0, '1754-01-01'
FROM aspnet_applications WHERE loweredapplicationname = 'hifis';

-- The administrator's profile, organization and rights (every right, allowed).
INSERT INTO hifis_userprofiles (userid, username, userfirstname, userlastname, personid, userguid, accounttypeid,
    userculturetypeid, gendertypeid, activeyn, multipleloginyn, defaultorganizationid) VALUES
  (1, 'Admin', 'HIFIS', 'Administrator', 2, '4449f613-e8a0-42b1-975c-df9385da44bd', 1, 2, 6, 'Y', 'Y', 1);

INSERT INTO hifis_user_organization (userorganizationid, userid, organizationid) VALUES (1, 1, 1);

INSERT INTO hifis_user_organization_rights (userorganizationrightsid, userorganizationid, templaterightsid, createdby,
    createddate, lastupdatedby, lastupdateddate) VALUES
  (1, 1, NULL, 1, LOCALTIMESTAMP, 1, LOCALTIMESTAMP);

INSERT INTO hifis_user_rights (userorganizationrightsid, rightid, allowedyn, createdby, createddate, lastupdatedby, lastupdateddate)
SELECT 1, rightid, 'Y', 1, LOCALTIMESTAMP, 1, LOCALTIMESTAMP FROM hifis_rights ORDER BY rightid;

-- HIFIS_AuditMessages (enum AuditMessageTypes): the messages of the audit log (AuditService, UsersService activity log).
INSERT INTO hifis_auditmessages (auditmessageid, messagee, messagef) VALUES
  (1, 'New Record', 'New Record'),
  (2, 'Edit Record', 'Edit Record'),
  (3, 'Delete Record', 'Delete Record'),
  (4, 'Book In', 'Book In'),
  (5, 'Book Out', 'Book Out'),
  (6, 'Logged On', 'Logged On'),
  (7, 'Logged Off', 'Logged Off'),
  (8, 'Viewed Record', 'Viewed Record'),
  (9, 'Viewed List', 'Viewed List'),
  (10, 'Started Family', 'Started Family'),
  (11, 'Added Family Member', 'Added Family Member'),
  (12, 'Removed Family Member', 'Removed Family Member'),
  (13, 'Changed Organization', 'Changed Organization'),
  (14, 'Changed User Password', 'Changed User Password'),
  (15, 'New CM Meeting', 'New CM Meeting'),
  (16, 'Edit CM Meeting', 'Edit CM Meeting'),
  (17, 'Multi Goal Meeting', 'Multi Goal Meeting'),
  (18, 'Viewed CM Meeting', 'Viewed CM Meeting'),
  (19, 'Viewed CM Meeting Appointments', 'Viewed CM Meeting Appointments'),
  (20, 'Delete Meeting Appointment', 'Delete Meeting Appointment'),
  (21, 'New Meeting Appointment', 'New Meeting Appointment'),
  (22, 'Edit Meeting Appointment', 'Edit Meeting Appointment'),
  (23, 'Viewed Meeting Comment', 'Viewed Meeting Comment'),
  (24, 'New Meeting Comment', 'New Meeting Comment'),
  (25, 'Edit Meeting Comment', 'Edit Meeting Comment'),
  (26, 'Delete Meeting Comment', 'Delete Meeting Comment'),
  (27, 'Viewed Case Comment', 'Viewed Case Comment'),
  (28, 'New Case Comment', 'New Case Comment'),
  (29, 'Edit Case Comment', 'Edit Case Comment'),
  (30, 'Delete Case Comment', 'Delete Case Comment'),
  (31, 'Downloaded Document', 'Downloaded Document'),
  (32, 'New Comment', 'New Comment'),
  (33, 'Edit Comment', 'Edit Comment'),
  (34, 'Move In', 'Move In'),
  (35, 'Housing Secured', 'Housing Secured'),
  (36, 'Housing Search', 'Housing Search'),
  (37, 'New Followup', 'New Followup'),
  (38, 'New Attempt', 'New Attempt'),
  (39, 'New Subsidy', 'New Subsidy'),
  (40, 'Viewed Client In Waiting List', 'Viewed Client In Waiting List'),
  (41, 'Undo Bookout', 'Undo Bookout'),
  (42, 'New Reservation', 'New Reservation'),
  (43, 'Edit Reservation', 'Edit Reservation'),
  (44, 'Cancel Reservation', 'Cancel Reservation'),
  (45, 'View Reservation', 'View Reservation'),
  (46, 'Delete Subsidy', 'Delete Subsidy'),
  (47, 'Profile Picture', 'Profile Picture'),
  (48, 'Display All Meeting Details', 'Display All Meeting Details'),
  (49, 'New Document', 'New Document'),
  (50, 'Delete Meeting', 'Delete Meeting'),
  (51, 'Viewed Activity Log', 'Viewed Activity Log'),
  (52, 'Client Search', 'Client Search'),
  (53, 'People Search', 'People Search'),
  (54, 'User Search', 'User Search'),
  (55, 'Unauthorized', 'Unauthorized'),
  (56, 'Accessed Client Merge', 'Accessed Client Merge'),
  (57, 'Client Merge Performed', 'Client Merge Performed'),
  (58, 'Deactivate Account', 'Deactivate Account'),
  (59, 'Unlock Account', 'Unlock Account'),
  (60, 'Force Logoff', 'Force Logoff'),
  (61, 'Modified Rights', 'Modified Rights'),
  (62, 'Created Family Member', 'Created Family Member'),
  (63, 'Modified Family Member', 'Modified Family Member'),
  (64, 'Activity Add', 'Activity Add'),
  (65, 'Activity Delete', 'Activity Delete'),
  (66, 'Starting Person Report', 'Starting Person Report'),
  (67, 'Ending Person Report', 'Ending Person Report')
ON CONFLICT DO NOTHING;

-- Provinces and territories of Canada with their capitals (and Ottawa): the cities geo regions group
-- (ApplicationSettingsService.UpdateGeoRegionCities) and addresses name.
INSERT INTO hifis_provincetypes (id, countryid, namee, namef, abbreviation, legacyid) VALUES
  (1, 1, 'Alberta', 'Alberta', 'AB', 1),
  (2, 1, 'British Columbia', 'Colombie-Britannique', 'BC', 2),
  (3, 1, 'Manitoba', 'Manitoba', 'MB', 3),
  (4, 1, 'New Brunswick', 'Nouveau-Brunswick', 'NB', 4),
  (5, 1, 'Newfoundland and Labrador', 'Terre-Neuve-et-Labrador', 'NL', 5),
  (6, 1, 'Northwest Territories', 'Territoires du Nord-Ouest', 'NT', 6),
  (7, 1, 'Nova Scotia', 'Nouvelle-Écosse', 'NS', 7),
  (8, 1, 'Nunavut', 'Nunavut', 'NU', 8),
  (9, 1, 'Ontario', 'Ontario', 'ON', 9),
  (10, 1, 'Prince Edward Island', 'Île-du-Prince-Édouard', 'PE', 10),
  (11, 1, 'Quebec', 'Québec', 'QC', 11),
  (12, 1, 'Saskatchewan', 'Saskatchewan', 'SK', 12),
  (13, 1, 'Yukon', 'Yukon', 'YT', 13)
ON CONFLICT DO NOTHING;
INSERT INTO hifis_citytypes (citytypeid, provinceid, namee, namef, reserveyn, activeyn) VALUES
  (1, 1, 'Edmonton', 'Edmonton', 'N', 'Y'),
  (2, 2, 'Victoria', 'Victoria', 'N', 'Y'),
  (3, 3, 'Winnipeg', 'Winnipeg', 'N', 'Y'),
  (4, 4, 'Fredericton', 'Fredericton', 'N', 'Y'),
  (5, 5, 'St. John''s', 'St. John''s', 'N', 'Y'),
  (6, 6, 'Yellowknife', 'Yellowknife', 'N', 'Y'),
  (7, 7, 'Halifax', 'Halifax', 'N', 'Y'),
  (8, 8, 'Iqaluit', 'Iqaluit', 'N', 'Y'),
  (9, 9, 'Toronto', 'Toronto', 'N', 'Y'),
  (10, 9, 'Ottawa', 'Ottawa', 'N', 'Y'),
  (11, 10, 'Charlottetown', 'Charlottetown', 'N', 'Y'),
  (12, 11, 'Quebec City', 'Québec', 'N', 'Y'),
  (13, 12, 'Regina', 'Regina', 'N', 'Y'),
  (14, 13, 'Whitehorse', 'Whitehorse', 'N', 'Y')
ON CONFLICT DO NOTHING;

-- The main menu (MainMenuService): tabs and their items, each behind the right that opens it.
INSERT INTO hifis_applicationtabs (applicationtabid, parentitemid, namee, namef, positione, positionf, url, isclickableyn, rightid, activeyn) VALUES
  (1, NULL, 'Home', 'Accueil', 1, 1, '/Home/Index', 'Y', NULL, 'Y'),
  (2, NULL, 'Clients', 'Clients', 2, 2, NULL, 'N', 34, 'Y'),
  (3, 2, 'Client Search', 'Recherche de clients', 1, 1, '/Client/Search', 'Y', 580, 'Y'),
  (4, 2, 'New Client', 'Nouveau client', 2, 2, '/Client/Create', 'Y', 35, 'Y'),
  (5, NULL, 'Administration', 'Administration', 3, 3, NULL, 'N', NULL, 'Y'),
  (6, 5, 'Users', 'Utilisateurs', 1, 1, '/Users/Index', 'Y', 810, 'Y'),
  (7, 5, 'Lookup Tables', 'Tables de référence', 2, 3, '/LookupTables/Index', 'Y', 691, 'Y'),
  (8, 5, 'Application Settings', 'Paramètres de l''application', 3, 2, '/ApplicationSettings/Index', 'Y', 991, 'Y')
ON CONFLICT DO NOTHING;

-- The side menu of the client views (SideMenuService, BaseService.GetSideMenuList): one menu, the views that show it,
-- its items (parents first; ParentItemID names the parent's MVCMenusMenuItemsID).
INSERT INTO hifis_mvcmenus (mvcmenuid) VALUES (1) ON CONFLICT DO NOTHING;
INSERT INTO hifis_mvcviews (mvcviewid, mvcmenuid, viewname) VALUES
  (1, 1, 'Client/Details'),
  (2, 1, 'Comments/Index')
ON CONFLICT DO NOTHING;
INSERT INTO hifis_mvcmenuitems (mvcmenuitemid, namee, namef, actionname, controllername, hasparamsyn, hasshortcutyn,
    shortcutactionname, shortcutcontrollername, rightid) VALUES
  (1, 'Client', 'Client', 'Details', 'Client', 'Y', 'N', NULL, NULL, 1042),
  (2, 'Details', 'Détails', 'Details', 'Client', 'Y', 'N', NULL, NULL, 1042),
  (3, 'Comments', 'Commentaires', 'Index', 'Comments', 'Y', 'Y', 'Create', 'Comments', 903)
ON CONFLICT DO NOTHING;
INSERT INTO hifis_mvcmenus_menuitems (mvcmenusmenuitemsid, mvcmenuid, mvcmenuitemid, parentitemid, position, positionf) VALUES
  (1, 1, 1, NULL, 1, 1),
  (2, 1, 2, 1, 1, 1),
  (3, 1, 3, 1, 2, 2)
ON CONFLICT DO NOTHING;

-- Message priorities (no enum names them; the rules send 2 for a user's request and 3 for export notices), shaped
-- like the bulletin priorities.
INSERT INTO hifis_messageprioritytypes (id, namee, namef) VALUES
  (1, 'High', 'Haute'),
  (2, 'Normal', 'Normale'),
  (3, 'Low', 'Basse')
ON CONFLICT (id) DO NOTHING;

-- Bed types (no enum names them; a bed needs one).
INSERT INTO hifis_bedtypes (id, namee, namef) VALUES
  (1, 'Bed', 'Lit'),
  (2, 'Mat', 'Matelas'),
  (3, 'Crib', 'Berceau')
ON CONFLICT (id) DO NOTHING;

-- The fields a service provider can make mandatory or read-only (OrganizationBusinessRules: module types 1 client
-- information and 2 client management, their sections, the fields of each section; ProgramBusinessRules names the
-- program fields of the services) and organization 1's settings of them.
INSERT INTO hifis_mandatorymoduletypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'Client Information', 'Renseignements sur le client', 1, 'Y'),
  (2, 'Client Management', 'Gestion du client', 1, 'Y')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_mandatorysectiontypes (id, namee, namef) VALUES
  (1, 'Services', 'Services'),
  (2, 'Case Management', 'Gestion de cas')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_mandatorymodulesection (moduletypeid, sectiontypeid) VALUES (1, 1), (2, 2) ON CONFLICT DO NOTHING;
INSERT INTO hifis_mandatorysubsectiontypes (id, namee, namef) VALUES (1, 'Goods', 'Biens') ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_mandatories (mandatoriesid, sectiontypeid, subsectiontypeid, viewmodel, field, fieldnamee, fieldnamef) VALUES
  (1, 1, NULL, 'ClientHIFISServiceViewModel', 'ProgramIDs', 'Programs', 'Programmes'),
  (2, 1, 1, 'GoodsAndServices_ServiceViewModel', 'ProgramIDs', 'Programs', 'Programmes'),
  (3, 2, NULL, 'CaseViewModel', 'AssociatedProgramIDs', 'Programs', 'Programmes')
ON CONFLICT (mandatoriesid) DO NOTHING;
INSERT INTO hifis_organizations_mandatories (organizationid, mandatoriesid, mandatoryyn, disabledyn, forcedmandatoryyn,
    forceddisabledyn, isforcedmandatoryyn, isforceddisabledyn)
SELECT 1, mandatoriesid, 'N', 'N', 'N', 'N', 'N', 'N' FROM hifis_mandatories ORDER BY mandatoriesid;

-- Funding programs: program types (a program needs one), time units of their rates and payment methods (no enum names them).
INSERT INTO hifis_programtypes (id, namee, namef) VALUES
  (1, 'Federal', 'Fédéral'),
  (2, 'Provincial', 'Provincial'),
  (3, 'Municipal', 'Municipal'),
  (4, 'Other', 'Autre')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_timeunittypes (id, namee, namef) VALUES
  (1, 'Day', 'Jour'),
  (2, 'Week', 'Semaine'),
  (3, 'Month', 'Mois'),
  (4, 'Year', 'Année')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_paymentmethodtypes (id, namee, namef) VALUES
  (1, 'Cash', 'Comptant'),
  (2, 'Cheque', 'Chèque'),
  (3, 'Direct Deposit', 'Dépôt direct')
ON CONFLICT (id) DO NOTHING;

-- HIFIS_SPDAT_IntakeTypes (enum SPDATTypes), HIFIS_VAT_IntakeTypes (enum VATTypes) and
-- HIFIS_VAT_AssessmentCategoryTypes (enum EnumVATQuestionCategoryQuestionType): an assessment's type and its questions' sections.
INSERT INTO hifis_spdat_intaketypes (id, namee, namef) VALUES
  (1, 'SPDAT', 'SPDAT'),
  (2, 'SPDAT Family', 'SPDAT Family'),
  (3, 'VI-SPDAT', 'VI-SPDAT'),
  (4, 'VI-SPDAT Family', 'VI-SPDAT Family'),
  (5, 'VI-SPDAT v2', 'VI-SPDAT v2'),
  (6, 'VI-SPDAT Family v2', 'VI-SPDAT Family v2'),
  (7, 'SPDAT v4', 'SPDAT v4'),
  (8, 'SPDAT Family v2', 'SPDAT Family v2'),
  (9, 'SPDAT Youth', 'SPDAT Youth'),
  (10, 'VI-SPDAT TAY', 'VI-SPDAT TAY'),
  (11, 'VI-SPDAT Justice', 'VI-SPDAT Justice'),
  (12, 'VI-SPDAT Hospital', 'VI-SPDAT Hospital'),
  (13, 'VI-SPDAT Prevention', 'VI-SPDAT Prevention'),
  (14, 'VI-SPDAT Youth v2', 'VI-SPDAT Youth v2'),
  (15, 'VI-SPDAT Family v3', 'VI-SPDAT Family v3'),
  (16, 'VI-SPDAT Single Adult v3', 'VI-SPDAT Single Adult v3')
ON CONFLICT (id) DO NOTHING;
-- The SPDAT sections the scoring and SPDATBusinessRules.GetCategoryTypesList name by ID (5: family unit, families only).
INSERT INTO hifis_spdat_assessmentcategorytypes (id, namee, namef, stratum, activeyn, sequence) VALUES
  (1, 'History of Housing and Homelessness', 'Historique de logement et d''itinérance', 1, 'Y', 1),
  (2, 'Risks', 'Risques', 1, 'Y', 2),
  (3, 'Socialization and Daily Functioning', 'Socialisation et fonctionnement quotidien', 1, 'Y', 3),
  (4, 'Wellness', 'Bien-être', 1, 'Y', 4),
  (5, 'Family Unit', 'Unité familiale', 1, 'Y', 5)
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_vat_intaketypes (id, namee, namef) VALUES
  (1, 'VAT', 'VAT')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_vat_assessmentcategorytypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'History Of Housing', 'History Of Housing', 1, 'Y'),
  (2, 'Risk', 'Risk', 1, 'Y'),
  (3, 'Socialization', 'Socialization', 1, 'Y'),
  (4, 'Wellness', 'Wellness', 1, 'Y'),
  (5, 'Family', 'Family', 1, 'Y'),
  (6, 'MH Family', 'MH Family', 1, 'Y'),
  (7, 'SU Family', 'SU Family', 1, 'Y'),
  (8, 'C Family', 'C Family', 1, 'Y'),
  (9, 'SB Family', 'SB Family', 1, 'Y'),
  (10, 'H Family', 'H Family', 1, 'Y')
ON CONFLICT (id) DO NOTHING;

-- The Reaching Home continuum (ContinuumTypes.ReachingHome = 2, ContinuumService.GetReachingHomeContinuum): its categories
-- in the order Helper.GetHousingStatusType reads them (1 homeless, 2 transitional, 3 housed, 4 public institution).
INSERT INTO hifis_continuums (continuumid, name, ownerorganizationid, continuumtypeid) VALUES
  (1, 'Reaching Home', 1, 2)
ON CONFLICT (continuumid) DO NOTHING;
INSERT INTO hifis_continuumcategories (continuumcategoryid, continuumid, name, sequence) VALUES
  (1, 1, 'Homeless', 1),
  (2, 1, 'Transitional', 2),
  (3, 1, 'Housed', 3),
  (4, 1, 'Public Institution', 4)
ON CONFLICT (continuumcategoryid) DO NOTHING;

-- The Reaching Home continuum's house types (HIFIS_HouseTypes, generic lookup table 11), each in the category that
-- Helper.GetHousingStatusType and the housing-status view read for it; organization 1 uses them all. Clients can be
-- placed in the housed ones (placeableYN).
INSERT INTO hifis_housetypes (id, namee, namef, stratum, ownerorgid, activeyn, placeableyn, rollupid) VALUES
  (1, 'Unsheltered', 'Sans abri', 1, NULL, 'Y', 'N', NULL),
  (2, 'Emergency Shelter', 'Refuge d''urgence', 1, NULL, 'Y', 'N', NULL),
  (3, 'Staying with Family or Friends', 'Chez la famille ou des amis', 1, NULL, 'Y', 'N', NULL),
  (4, 'Transitional Housing', 'Logement de transition', 1, NULL, 'Y', 'N', NULL),
  (5, 'Apartment', 'Appartement', 1, NULL, 'Y', 'Y', NULL),
  (6, 'House', 'Maison', 1, NULL, 'Y', 'Y', NULL),
  (7, 'Rooming House', 'Maison de chambres', 1, NULL, 'Y', 'Y', NULL),
  (8, 'Hospital', 'Hôpital', 1, NULL, 'Y', 'N', NULL),
  (9, 'Correctional Facility', 'Établissement correctionnel', 1, NULL, 'Y', 'N', NULL)
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_housetypes_sp (lookupid, orgid, sequence) SELECT id, 1, id FROM hifis_housetypes ORDER BY id ON CONFLICT DO NOTHING;
INSERT INTO hifis_continuumcategoryhousetypes (continuumcategoryid, housetypeid) VALUES
  (1, 1), (1, 2), (1, 3), (2, 4), (3, 5), (3, 6), (3, 7), (4, 8), (4, 9)
ON CONFLICT DO NOTHING;

-- Geo regions (generic lookup table 205), used by organization 1; its address lies in the first.
INSERT INTO hifis_georegiontypes (id, namee, namef, stratum, activeyn) VALUES
  (1, 'Downtown', 'Centre-ville', 1, 'Y'),
  (2, 'East End', 'Secteur est', 1, 'Y'),
  (3, 'West End', 'Secteur ouest', 1, 'Y')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_georegiontypes_sp (lookupid, orgid, sequence) SELECT id, 1, id FROM hifis_georegiontypes ORDER BY id ON CONFLICT DO NOTHING;

-- Organization 1's address (the shelter statistics and the organization's edit form read it).
INSERT INTO hifis_addresses (addressid, addressln1, cityid, provinceid, countryid, postalcode, georegionid, metadatasearch) VALUES
  (1, '100 Main Street', 10, 9, 1, 'K1A 0A1', 1, '100 main street ottawa')
ON CONFLICT (addressid) DO NOTHING;
UPDATE hifis_organizations SET addressid = 1 WHERE organizationid = 1 AND addressid IS NULL;

-- HIFIS_AboriginalIndicatorTypes (enum IndianStatusTypes); bands and home reserves of a few provinces.
INSERT INTO hifis_aboriginalindicatortypes (id, namee, namef) VALUES
  (1, 'Non-Aboriginal', 'Non autochtone'),
  (2, 'First Nations (off reserve)', 'Premières Nations (hors réserve)'),
  (3, 'First Nations (on reserve)', 'Premières Nations (dans une réserve)'),
  (4, 'Inuit', 'Inuit'),
  (5, 'Métis', 'Métis'),
  (6, 'Non-Status', 'Non inscrit'),
  (7, 'Unknown', 'Inconnu')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_bandnametypes (bandtypeid, provinceid, namee, namef, activeyn) VALUES
  (1, 9, 'Six Nations of the Grand River', 'Six Nations de la rivière Grand', 'Y'),
  (2, 9, 'Algonquins of Pikwakanagan', 'Algonquins de Pikwakanagan', 'Y'),
  (3, 3, 'Peguis First Nation', 'Première Nation de Peguis', 'Y'),
  (4, 11, 'Mohawks of Kahnawake', 'Mohawks de Kahnawake', 'Y')
ON CONFLICT (bandtypeid) DO NOTHING;
INSERT INTO hifis_homereservetypes (homereservetypeid, namee, namef, provinceid) VALUES
  (1, 'Six Nations Reserve No. 40', 'Réserve des Six Nations no 40', 9),
  (2, 'Pikwakanagan', 'Pikwakanagan', 9),
  (3, 'Peguis 1B', 'Peguis 1B', 3),
  (4, 'Kahnawake 14', 'Kahnawake 14', 11)
ON CONFLICT (homereservetypeid) DO NOTHING;

-- The plain reference tables that the client, service and housing records point into (no enum names their values).
INSERT INTO hifis_educationleveltypes (id, namee, namef) VALUES
  (1, 'Elementary School', 'École primaire'),
  (2, 'High School', 'École secondaire'),
  (3, 'College', 'Collège'),
  (4, 'University', 'Université'),
  (5, 'Trade School', 'École de métiers')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_healthissuetypes (id, namee, namef) VALUES
  (1, 'Diabetes', 'Diabète'),
  (2, 'Heart Disease', 'Maladie cardiaque'),
  (3, 'Mental Health', 'Santé mentale'),
  (4, 'Substance Use', 'Consommation de substances'),
  (5, 'Other', 'Autre')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_distinguishingfeaturetypes (id, namee, namef) VALUES
  (1, 'Tattoo', 'Tatouage'),
  (2, 'Scar', 'Cicatrice'),
  (3, 'Piercing', 'Perçage'),
  (4, 'Birthmark', 'Tache de naissance')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_languagetypes (id, namee, namef) VALUES
  (1, 'English', 'Anglais'),
  (2, 'French', 'Français'),
  (3, 'Cree', 'Cri'),
  (4, 'Inuktitut', 'Inuktitut'),
  (5, 'Other', 'Autre')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_languageusagetypes (id, namee, namef) VALUES
  (1, 'Spoken', 'Parlé'),
  (2, 'Written', 'Écrit'),
  (3, 'Spoken and Written', 'Parlé et écrit')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_contributingfactortypes (id, namee, namef) VALUES
  (1, 'Job Loss', 'Perte d''emploi'),
  (2, 'Eviction', 'Expulsion'),
  (3, 'Family Breakdown', 'Rupture familiale'),
  (4, 'Addiction', 'Dépendance'),
  (5, 'Mental Illness', 'Maladie mentale')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_behaviouralfactortypes (id, namee, namef) VALUES
  (1, 'Aggression', 'Agressivité'),
  (2, 'Substance Use', 'Consommation de substances'),
  (3, 'Self-Harm', 'Automutilation')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_watchconcerntypes (id, namee, namef) VALUES
  (1, 'Fire Setting', 'Allumer des feux'),
  (2, 'Violence', 'Violence'),
  (3, 'Suicide Risk', 'Risque de suicide')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_atriskstatustypes (id, namee, namef) VALUES
  (1, 'Imminent Risk', 'Risque imminent'),
  (2, 'At Risk', 'À risque'),
  (3, 'Not at Risk', 'Pas à risque')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_referrercategtypes (id, namee, namef) VALUES
  (1, 'Health', 'Santé'),
  (2, 'Justice', 'Justice'),
  (3, 'Social Services', 'Services sociaux'),
  (4, 'Self', 'Soi-même')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_armedconflictstypes (id, namee, namef) VALUES
  (1, 'Korea', 'Corée'),
  (2, 'Gulf War', 'Guerre du Golfe'),
  (3, 'Afghanistan', 'Afghanistan'),
  (4, 'Peacekeeping', 'Maintien de la paix'),
  (5, 'None', 'Aucun')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_armedforceselementtypes (id, namee, namef) VALUES
  (1, 'Army', 'Armée de terre'),
  (2, 'Navy', 'Marine'),
  (3, 'Air Force', 'Aviation')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_reasonfordischargeveteranstypes (id, namee, namef) VALUES
  (1, 'Honourable', 'Honorable'),
  (2, 'Medical', 'Médical'),
  (3, 'Voluntary', 'Volontaire'),
  (4, 'Other', 'Autre')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_reasonforgoodsactivitytypes (id, namee, namef) VALUES
  (1, 'Need', 'Besoin'),
  (2, 'Emergency', 'Urgence'),
  (3, 'Support', 'Soutien'),
  (4, 'Outreach', 'Approche de rue')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_goodstypes (id, namee, namef) VALUES
  (1, 'Blanket', 'Couverture'),
  (2, 'Socks', 'Chaussettes'),
  (3, 'Coat', 'Manteau'),
  (4, 'Bus Ticket', 'Billet d''autobus'),
  (5, 'Hygiene Kit', 'Trousse d''hygiène')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_unitofmeasuretypes (id, namee, namef) VALUES
  (1, 'Each', 'Unité'),
  (2, 'Pair', 'Paire'),
  (3, 'Box', 'Boîte')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_activitiestypes (id, namee, namef) VALUES
  (1, 'Counselling', 'Counseling'),
  (2, 'Laundry', 'Lessive'),
  (3, 'Shower', 'Douche'),
  (4, 'Housing Search', 'Recherche de logement')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_groupactivitiestypes (id, namee, namef) VALUES
  (1, 'Workshop', 'Atelier'),
  (2, 'Outing', 'Sortie'),
  (3, 'Street Walk', 'Tournée de rue')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_encampmentlocationtypes (id, namee, namef) VALUES
  (1, 'Riverbank', 'Berge'),
  (2, 'Park', 'Parc'),
  (3, 'Under a Bridge', 'Sous un pont')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_diversiondestinationtypes (id, namee, namef) VALUES
  (1, 'Family', 'Famille'),
  (2, 'Friends', 'Amis'),
  (3, 'Own Housing', 'Propre logement'),
  (4, 'Other Community', 'Autre collectivité')
ON CONFLICT (id) DO NOTHING;
-- The steps of a diversion's work flow (DiversionService.GetWorkFlowSteps; a diversion names its StepID).
INSERT INTO hifis_diversionworkflowsteps (stepid, titlee, titlef, descriptione, descriptionf) VALUES
  (1, 'Explore Options', 'Explorer les options', 'Ask about family, friends and other safe places to stay.', 'Demander la famille, les amis et d''autres endroits sûrs où rester.'),
  (2, 'Make a Plan', 'Établir un plan', 'Agree on where the client will stay and what is needed to get there.', 'Convenir de l''endroit où le client restera et de ce qu''il faut pour y arriver.'),
  (3, 'Support the Move', 'Soutenir le déménagement', 'Give the goods, transport and contacts the plan needs.', 'Fournir les biens, le transport et les contacts dont le plan a besoin.'),
  (4, 'Follow Up', 'Faire le suivi', 'Check that the client is still housed.', 'Vérifier que le client est toujours logé.')
ON CONFLICT (stepid) DO NOTHING;
INSERT INTO hifis_desiredoutcometypes (id, namee, namef) VALUES
  (1, 'Find Housing', 'Trouver un logement'),
  (2, 'Increase Income', 'Augmenter le revenu'),
  (3, 'Improve Health', 'Améliorer la santé'),
  (4, 'Keep Housing', 'Conserver le logement')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_housestatustypes (id, namee, namef) VALUES
  (1, 'Vacant', 'Vacant'),
  (2, 'Ready', 'Prêt'),
  (3, 'Under Repair', 'En réparation'),
  (4, 'Occupied', 'Occupé')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_maintenancetypes (id, namee, namef) VALUES
  (1, 'Plumbing', 'Plomberie'),
  (2, 'Electrical', 'Électricité'),
  (3, 'Painting', 'Peinture'),
  (4, 'Pest Control', 'Extermination')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_reasonhousingnotsecuredtypes (id, namee, namef) VALUES
  (1, 'Landlord Did Not Reply', 'Aucune réponse du propriétaire'),
  (2, 'Rent Too High', 'Loyer trop élevé'),
  (3, 'Client Declined', 'Refusé par le client')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_reasonlefthousetypes (id, namee, namef) VALUES
  (1, 'Evicted', 'Expulsé'),
  (2, 'Moved', 'Déménagé'),
  (3, 'Rent Unaffordable', 'Loyer inabordable')
ON CONFLICT (id) DO NOTHING;
-- Reasons a client is given a service or a stay (beside the module values that enum ReasonForServiceTypes names).
INSERT INTO hifis_reasonforservicetypes (id, namee, namef) VALUES
  (1, 'Needs Shelter', 'Besoin d''un refuge'),
  (2, 'Eviction', 'Expulsion'),
  (3, 'Food', 'Nourriture'),
  (4, 'Other', 'Autre')
ON CONFLICT (id) DO NOTHING;
-- Report categories (a report is filed under them; users and rights templates are given them).
INSERT INTO hifis_reportcategoriestypes (id, namee, namef) VALUES
  (1, 'Stays', 'Séjours'),
  (2, 'Clients', 'Clients'),
  (3, 'Services', 'Services')
ON CONFLICT (id) DO NOTHING;

-- Reasons for barring, contact event types and reasons for turnaway (no enum names them; a barred period, a calls and
-- visits log entry and a turnaway each need one).
INSERT INTO hifis_reasonbarredtypes (id, namee, namef) VALUES
  (1, 'Violence', 'Violence'),
  (2, 'Theft', 'Vol'),
  (3, 'Other', 'Autre')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_contacteventtypes (id, namee, namef) VALUES
  (1, 'Phone Call', 'Appel téléphonique'),
  (2, 'Visit', 'Visite'),
  (3, 'Email', 'Courriel')
ON CONFLICT (id) DO NOTHING;
INSERT INTO hifis_reasonsforturnawaytypes (id, namee, namef) VALUES
  (1, 'No Bed Available', 'Aucun lit disponible'),
  (2, 'Service Restricted', 'Service restreint'),
  (3, 'Other', 'Autre')
ON CONFLICT (id) DO NOTHING;

-- The SPDAT and VAT question banks the scoring reads (SPDATBusinessRules.CalculateSPDATScore, VATBusinessRules.CalculateVATScore);
-- the question texts are this seed's own plain wording, English and French; no question is an observed one (ObserveYN 'N').
-- HIFIS_SPDAT_YesNoNATypes (enum YesNoNATypes): the Yes/No/N.A. answers the VI-SPDAT v3 and youth v2 scorings compare by ID.
INSERT INTO hifis_spdat_yesnonatypes (id, namee, namef) VALUES
  (1, 'Yes', 'Oui'),
  (2, 'No', 'Non'),
  (3, 'N/A', 'S.O.')
ON CONFLICT (id) DO NOTHING;
-- SPDAT types 1-13 score with SPDATCalculation_Default: each answer's ScoreValue, else 1 for a Yes not refused, into the section
-- of its question's category (1 housing history, 2 risks, 3 daily functioning, 4 wellness, 5 family unit). One question per
-- section, AssessmentQuestionID = 10 * intake type + category; the family types (2, 4, 6, 8) also have section 5. The full
-- SPDAT types (1, 2, 7, 8, 9) rate each section 0-4; the VI-SPDAT types (3-6, 10-13) ask Yes/No.
-- SPDAT types 14-16 score the AssessmentQuestionIDs their calculations name (SPDATCalculation_SPDAT_VI_YOUTH_V2: 436-500,
-- SPDATCalculation_SPDAT_VI_Family_v3: 559 and 600-671, SPDATCalculation_SPDAT_VI_Single_v3: 502-558), every one of them
-- (the calculation fails on a missing one) and no other; components are the parts the calculations name (A-D) or the
-- numbers their comments give. Count questions (how many times/months/children) take the count as ScoreValue and
-- have no score rows; the questions the calculations add up (ScoreValue >= 4) are rated 0-2.
INSERT INTO hifis_spdat_assessmentquestions (assessmentquestionid, intaketypeid, categorytypeid, component, questione, questionf, observeyn) VALUES
  (11, 1, 1, 'Housing history', 'How serious is the person''s history of homelessness?', 'Quelle est la gravité des antécédents d''itinérance de la personne ?', 'N'),
  (12, 1, 2, 'Risks', 'How serious are the risks the person faces (harm, the law, exploitation)?', 'Quelle est la gravité des risques que court la personne (préjudice, justice, exploitation) ?', 'N'),
  (13, 1, 3, 'Daily living', 'How much help does the person need with money, daily tasks and relationships?', 'Quelle aide faut-il à la personne pour l''argent, les tâches quotidiennes et les relations ?', 'N'),
  (14, 1, 4, 'Health', 'How serious are the person''s health, mental health and substance use needs?', 'Quelle est la gravité des besoins de la personne en santé, santé mentale et consommation ?', 'N'),
  (21, 2, 1, 'Housing history', 'How serious is the person''s history of homelessness?', 'Quelle est la gravité des antécédents d''itinérance de la personne ?', 'N'),
  (22, 2, 2, 'Risks', 'How serious are the risks the person faces (harm, the law, exploitation)?', 'Quelle est la gravité des risques que court la personne (préjudice, justice, exploitation) ?', 'N'),
  (23, 2, 3, 'Daily living', 'How much help does the person need with money, daily tasks and relationships?', 'Quelle aide faut-il à la personne pour l''argent, les tâches quotidiennes et les relations ?', 'N'),
  (24, 2, 4, 'Health', 'How serious are the person''s health, mental health and substance use needs?', 'Quelle est la gravité des besoins de la personne en santé, santé mentale et consommation ?', 'N'),
  (25, 2, 5, 'Family', 'How much support does the family need to care for its children?', 'Quel soutien faut-il à la famille pour prendre soin de ses enfants ?', 'N'),
  (31, 3, 1, 'Housing history', 'Have you been without a home of your own for more than a year?', 'Avez-vous été sans logement à vous pendant plus d''un an ?', 'N'),
  (32, 3, 2, 'Risks', 'Have you been harmed, threatened or in trouble with the law in the last six months?', 'Avez-vous subi un préjudice, des menaces ou des ennuis avec la justice au cours des six derniers mois ?', 'N'),
  (33, 3, 3, 'Daily living', 'Do you need help managing money or daily tasks?', 'Avez-vous besoin d''aide pour gérer votre argent ou vos tâches quotidiennes ?', 'N'),
  (34, 3, 4, 'Health', 'Do you have a health, mental health or substance use concern?', 'Avez-vous un problème de santé, de santé mentale ou de consommation ?', 'N'),
  (41, 4, 1, 'Housing history', 'Have you been without a home of your own for more than a year?', 'Avez-vous été sans logement à vous pendant plus d''un an ?', 'N'),
  (42, 4, 2, 'Risks', 'Have you been harmed, threatened or in trouble with the law in the last six months?', 'Avez-vous subi un préjudice, des menaces ou des ennuis avec la justice au cours des six derniers mois ?', 'N'),
  (43, 4, 3, 'Daily living', 'Do you need help managing money or daily tasks?', 'Avez-vous besoin d''aide pour gérer votre argent ou vos tâches quotidiennes ?', 'N'),
  (44, 4, 4, 'Health', 'Do you have a health, mental health or substance use concern?', 'Avez-vous un problème de santé, de santé mentale ou de consommation ?', 'N'),
  (45, 4, 5, 'Family', 'Do you need help caring for your children?', 'Avez-vous besoin d''aide pour prendre soin de vos enfants ?', 'N'),
  (51, 5, 1, 'Housing history', 'Have you been without a home of your own for more than a year?', 'Avez-vous été sans logement à vous pendant plus d''un an ?', 'N'),
  (52, 5, 2, 'Risks', 'Have you been harmed, threatened or in trouble with the law in the last six months?', 'Avez-vous subi un préjudice, des menaces ou des ennuis avec la justice au cours des six derniers mois ?', 'N'),
  (53, 5, 3, 'Daily living', 'Do you need help managing money or daily tasks?', 'Avez-vous besoin d''aide pour gérer votre argent ou vos tâches quotidiennes ?', 'N'),
  (54, 5, 4, 'Health', 'Do you have a health, mental health or substance use concern?', 'Avez-vous un problème de santé, de santé mentale ou de consommation ?', 'N'),
  (61, 6, 1, 'Housing history', 'Have you been without a home of your own for more than a year?', 'Avez-vous été sans logement à vous pendant plus d''un an ?', 'N'),
  (62, 6, 2, 'Risks', 'Have you been harmed, threatened or in trouble with the law in the last six months?', 'Avez-vous subi un préjudice, des menaces ou des ennuis avec la justice au cours des six derniers mois ?', 'N'),
  (63, 6, 3, 'Daily living', 'Do you need help managing money or daily tasks?', 'Avez-vous besoin d''aide pour gérer votre argent ou vos tâches quotidiennes ?', 'N'),
  (64, 6, 4, 'Health', 'Do you have a health, mental health or substance use concern?', 'Avez-vous un problème de santé, de santé mentale ou de consommation ?', 'N'),
  (65, 6, 5, 'Family', 'Do you need help caring for your children?', 'Avez-vous besoin d''aide pour prendre soin de vos enfants ?', 'N'),
  (71, 7, 1, 'Housing history', 'How serious is the person''s history of homelessness?', 'Quelle est la gravité des antécédents d''itinérance de la personne ?', 'N'),
  (72, 7, 2, 'Risks', 'How serious are the risks the person faces (harm, the law, exploitation)?', 'Quelle est la gravité des risques que court la personne (préjudice, justice, exploitation) ?', 'N'),
  (73, 7, 3, 'Daily living', 'How much help does the person need with money, daily tasks and relationships?', 'Quelle aide faut-il à la personne pour l''argent, les tâches quotidiennes et les relations ?', 'N'),
  (74, 7, 4, 'Health', 'How serious are the person''s health, mental health and substance use needs?', 'Quelle est la gravité des besoins de la personne en santé, santé mentale et consommation ?', 'N'),
  (81, 8, 1, 'Housing history', 'How serious is the person''s history of homelessness?', 'Quelle est la gravité des antécédents d''itinérance de la personne ?', 'N'),
  (82, 8, 2, 'Risks', 'How serious are the risks the person faces (harm, the law, exploitation)?', 'Quelle est la gravité des risques que court la personne (préjudice, justice, exploitation) ?', 'N'),
  (83, 8, 3, 'Daily living', 'How much help does the person need with money, daily tasks and relationships?', 'Quelle aide faut-il à la personne pour l''argent, les tâches quotidiennes et les relations ?', 'N'),
  (84, 8, 4, 'Health', 'How serious are the person''s health, mental health and substance use needs?', 'Quelle est la gravité des besoins de la personne en santé, santé mentale et consommation ?', 'N'),
  (85, 8, 5, 'Family', 'How much support does the family need to care for its children?', 'Quel soutien faut-il à la famille pour prendre soin de ses enfants ?', 'N'),
  (91, 9, 1, 'Housing history', 'How serious is the person''s history of homelessness?', 'Quelle est la gravité des antécédents d''itinérance de la personne ?', 'N'),
  (92, 9, 2, 'Risks', 'How serious are the risks the person faces (harm, the law, exploitation)?', 'Quelle est la gravité des risques que court la personne (préjudice, justice, exploitation) ?', 'N'),
  (93, 9, 3, 'Daily living', 'How much help does the person need with money, daily tasks and relationships?', 'Quelle aide faut-il à la personne pour l''argent, les tâches quotidiennes et les relations ?', 'N'),
  (94, 9, 4, 'Health', 'How serious are the person''s health, mental health and substance use needs?', 'Quelle est la gravité des besoins de la personne en santé, santé mentale et consommation ?', 'N'),
  (101, 10, 1, 'Housing history', 'Have you been without a home of your own for more than a year?', 'Avez-vous été sans logement à vous pendant plus d''un an ?', 'N'),
  (102, 10, 2, 'Risks', 'Have you been harmed, threatened or in trouble with the law in the last six months?', 'Avez-vous subi un préjudice, des menaces ou des ennuis avec la justice au cours des six derniers mois ?', 'N'),
  (103, 10, 3, 'Daily living', 'Do you need help managing money or daily tasks?', 'Avez-vous besoin d''aide pour gérer votre argent ou vos tâches quotidiennes ?', 'N'),
  (104, 10, 4, 'Health', 'Do you have a health, mental health or substance use concern?', 'Avez-vous un problème de santé, de santé mentale ou de consommation ?', 'N'),
  (111, 11, 1, 'Housing history', 'Have you been without a home of your own for more than a year?', 'Avez-vous été sans logement à vous pendant plus d''un an ?', 'N'),
  (112, 11, 2, 'Risks', 'Have you been harmed, threatened or in trouble with the law in the last six months?', 'Avez-vous subi un préjudice, des menaces ou des ennuis avec la justice au cours des six derniers mois ?', 'N'),
  (113, 11, 3, 'Daily living', 'Do you need help managing money or daily tasks?', 'Avez-vous besoin d''aide pour gérer votre argent ou vos tâches quotidiennes ?', 'N'),
  (114, 11, 4, 'Health', 'Do you have a health, mental health or substance use concern?', 'Avez-vous un problème de santé, de santé mentale ou de consommation ?', 'N'),
  (121, 12, 1, 'Housing history', 'Have you been without a home of your own for more than a year?', 'Avez-vous été sans logement à vous pendant plus d''un an ?', 'N'),
  (122, 12, 2, 'Risks', 'Have you been harmed, threatened or in trouble with the law in the last six months?', 'Avez-vous subi un préjudice, des menaces ou des ennuis avec la justice au cours des six derniers mois ?', 'N'),
  (123, 12, 3, 'Daily living', 'Do you need help managing money or daily tasks?', 'Avez-vous besoin d''aide pour gérer votre argent ou vos tâches quotidiennes ?', 'N'),
  (124, 12, 4, 'Health', 'Do you have a health, mental health or substance use concern?', 'Avez-vous un problème de santé, de santé mentale ou de consommation ?', 'N'),
  (131, 13, 1, 'Housing history', 'Have you been without a home of your own for more than a year?', 'Avez-vous été sans logement à vous pendant plus d''un an ?', 'N'),
  (132, 13, 2, 'Risks', 'Have you been harmed, threatened or in trouble with the law in the last six months?', 'Avez-vous subi un préjudice, des menaces ou des ennuis avec la justice au cours des six derniers mois ?', 'N'),
  (133, 13, 3, 'Daily living', 'Do you need help managing money or daily tasks?', 'Avez-vous besoin d''aide pour gérer votre argent ou vos tâches quotidiennes ?', 'N'),
  (134, 13, 4, 'Health', 'Do you have a health, mental health or substance use concern?', 'Avez-vous un problème de santé, de santé mentale ou de consommation ?', 'N'),
  (502, 16, 1, '1a', 'Do you have a place you can stay tonight?', 'Avez-vous un endroit où dormir ce soir ?', 'N'),
  (503, 16, 2, '1b', 'Are you safe from being attacked or hurt where you stay?', 'Êtes-vous à l''abri des agressions là où vous restez ?', 'N'),
  (504, 16, 2, '1c', 'Do you have help with any legal charges you face?', 'Avez-vous de l''aide pour les accusations qui pèsent sur vous ?', 'N'),
  (505, 16, 3, '1d', 'Can you keep up with the support payments you owe?', 'Arrivez-vous à payer la pension que vous devez ?', 'N'),
  (506, 16, 3, '1e', 'Are you getting the services you were promised?', 'Recevez-vous les services qu''on vous a promis ?', 'N'),
  (507, 16, 2, '1f', 'Have you stayed out of jail for the last 30 days?', 'Êtes-vous resté hors de prison depuis 30 jours ?', 'N'),
  (508, 16, 1, '1g', 'Did you grow up with your own family rather than in foster care?', 'Avez-vous grandi dans votre famille plutôt qu''en famille d''accueil ?', 'N'),
  (509, 16, 1, '2a', 'How many months have you spent in jail, hospital or treatment in the last 3 years?', 'Combien de mois avez-vous passés en prison, à l''hôpital ou en traitement depuis 3 ans ?', 'N'),
  (510, 16, 1, '2b', 'How many times have you been homeless in the last 3 years?', 'Combien de fois avez-vous été sans logement depuis 3 ans ?', 'N'),
  (511, 16, 1, '2c', 'How many months in total have you been homeless in the last 3 years?', 'Combien de mois en tout avez-vous été sans logement depuis 3 ans ?', 'N'),
  (512, 16, 1, '2d', 'Did you leave your last home for a reason other than eviction?', 'Avez-vous quitté votre dernier logement pour une autre raison qu''une expulsion ?', 'N'),
  (513, 16, 1, '2e', 'Have you been evicted in the last 90 days?', 'Avez-vous été expulsé au cours des 90 derniers jours ?', 'N'),
  (515, 16, 1, '3', 'How much does your housing situation put you at risk?', 'À quel point votre situation de logement vous met-elle à risque ?', 'N'),
  (516, 16, 1, '4', 'How much has this situation affected you?', 'À quel point cette situation vous a-t-elle touché ?', 'N'),
  (517, 16, 4, '5a-i', 'How often do you drink alcohol?', 'À quelle fréquence buvez-vous de l''alcool ?', 'N'),
  (518, 16, 4, '5a-ii', 'How often do you use drugs not prescribed to you?', 'À quelle fréquence prenez-vous des drogues non prescrites ?', 'N'),
  (519, 16, 4, '5b', 'How often do you use cannabis?', 'À quelle fréquence consommez-vous du cannabis ?', 'N'),
  (520, 16, 4, '5c', 'How often do you gamble?', 'À quelle fréquence jouez-vous à des jeux d''argent ?', 'N'),
  (522, 16, 2, '7', 'Do you face any criminal charges right now?', 'Faites-vous face à des accusations criminelles en ce moment ?', 'N'),
  (523, 16, 2, '8', 'Is there violence where you live?', 'Y a-t-il de la violence là où vous vivez ?', 'N'),
  (524, 16, 2, '9', 'Have you been abused or gone through trauma?', 'Avez-vous subi de la violence ou un traumatisme ?', 'N'),
  (525, 16, 2, '10', 'Would any of these risks have serious consequences for you?', 'L''un de ces risques aurait-il de graves conséquences pour vous ?', 'N'),
  (526, 16, 2, '11', 'Have you been cared for at more than one hospital in the last year?', 'Avez-vous été soigné dans plus d''un hôpital au cours de la dernière année ?', 'N'),
  (528, 16, 4, '12a', 'Are you in strong pain right now?', 'Avez-vous une forte douleur en ce moment ?', 'N'),
  (529, 16, 4, '12b', 'Are you expecting to be hospitalized?', 'Devez-vous être hospitalisé ?', 'N'),
  (530, 16, 4, '12c', 'Are you waiting for surgery for a condition you already have?', 'Attendez-vous une chirurgie pour un problème que vous avez déjà ?', 'N'),
  (531, 16, 4, '12d', 'Are you unable to get your prescribed medication?', 'Êtes-vous incapable d''obtenir vos médicaments prescrits ?', 'N'),
  (532, 16, 4, '12e', 'Do you have a health problem that needs care right away?', 'Avez-vous un problème de santé qui demande des soins immédiats ?', 'N'),
  (533, 16, 3, '13', 'Do you often miss appointments?', 'Manquez-vous souvent vos rendez-vous ?', 'N'),
  (534, 16, 1, '14', 'Where do you usually sleep?', 'Où dormez-vous habituellement ?', 'N'),
  (535, 16, 3, '15', 'Are you missing a document you need to get income?', 'Vous manque-t-il un document pour obtenir un revenu ?', 'N'),
  (536, 16, 3, '16', 'Are you missing any other identity document?', 'Vous manque-t-il une autre pièce d''identité ?', 'N'),
  (537, 16, 3, '17', 'Do you receive all the income support you are eligible for?', 'Recevez-vous tout le soutien du revenu auquel vous avez droit ?', 'N'),
  (538, 16, 2, '18', 'Are you at risk of having your children taken into care?', 'Risquez-vous que vos enfants soient placés ?', 'N'),
  (539, 16, 1, '19', 'Do you feel able to keep housing once you have it?', 'Vous sentez-vous capable de garder un logement une fois obtenu ?', 'N'),
  (540, 16, 3, '21', 'Do you feel socially isolated?', 'Vous sentez-vous isolé socialement ?', 'N'),
  (542, 16, 3, '22', 'Have you had little or no support from others?', 'Avez-vous eu peu ou pas de soutien des autres ?', 'N'),
  (543, 16, 3, '23', 'Do you spend most days with nothing planned?', 'Passez-vous la plupart de vos journées sans rien de prévu ?', 'N'),
  (544, 16, 3, '24', 'Do you have trouble looking after your personal care?', 'Avez-vous du mal à prendre soin de vous ?', 'N'),
  (545, 16, 3, '25', 'Do you have someone you can count on?', 'Avez-vous quelqu''un sur qui compter ?', 'N'),
  (546, 16, 4, '26', 'Do you have trouble sleeping?', 'Avez-vous du mal à dormir ?', 'N'),
  (547, 16, 4, '27', 'Do you often feel anxious or low?', 'Vous sentez-vous souvent anxieux ou déprimé ?', 'N'),
  (548, 16, 4, '28', 'Do you have trouble remembering things?', 'Avez-vous du mal à vous souvenir des choses ?', 'N'),
  (549, 16, 4, '29', 'Have you been told you have a mental health condition?', 'Vous a-t-on dit que vous aviez un trouble de santé mentale ?', 'N'),
  (551, 16, 4, '30', 'Do you have a long-term illness?', 'Avez-vous une maladie de longue durée ?', 'N'),
  (552, 16, 4, '31', 'Do you have a physical disability?', 'Avez-vous un handicap physique ?', 'N'),
  (553, 16, 4, '32', 'Have you had a brain injury?', 'Avez-vous eu une lésion cérébrale ?', 'N'),
  (555, 16, 4, '33', 'Do you take prescribed medication?', 'Prenez-vous des médicaments prescrits ?', 'N'),
  (556, 16, 4, '34', 'Do you have trouble getting your medication?', 'Avez-vous du mal à obtenir vos médicaments ?', 'N'),
  (557, 16, 4, '35', 'Do you need help taking your medication?', 'Avez-vous besoin d''aide pour prendre vos médicaments ?', 'N'),
  (558, 16, 1, '36', 'Is there anything else that makes it hard for you to stay housed?', 'Autre chose vous empêche-t-il de garder un logement ?', 'N'),
  (436, 14, 2, 'A1', 'Are you free from anyone making you work or trade sex?', 'Êtes-vous libre de toute personne qui vous oblige à travailler ou à échanger du sexe ?', 'N'),
  (437, 14, 2, 'A2', 'Do you feel safe from sexual harm where you stay?', 'Vous sentez-vous à l''abri des agressions sexuelles là où vous restez ?', 'N'),
  (438, 14, 3, 'A3', 'Are you connected with a youth service?', 'Êtes-vous en lien avec un service jeunesse ?', 'N'),
  (439, 14, 2, 'A4', 'Are your legal matters under control?', 'Vos affaires judiciaires sont-elles réglées ?', 'N'),
  (440, 14, 4, 'A5', 'Can you get health care when you need it?', 'Pouvez-vous obtenir des soins de santé au besoin ?', 'N'),
  (441, 14, 4, 'A6', 'Can you get mental health support when you need it?', 'Pouvez-vous obtenir du soutien en santé mentale au besoin ?', 'N'),
  (442, 14, 4, 'A7', 'Can you get help with substance use if you need it?', 'Pouvez-vous obtenir de l''aide pour votre consommation au besoin ?', 'N'),
  (443, 14, 1, 'B1', 'How many times have you been homeless?', 'Combien de fois avez-vous été sans logement ?', 'N'),
  (444, 14, 1, 'B2', 'How many times have you had to leave a place you lived on your own?', 'Combien de fois avez-vous dû quitter un logement où vous viviez seul ?', 'N'),
  (445, 14, 1, 'B3', 'How many months in total have you been homeless?', 'Combien de mois en tout avez-vous été sans logement ?', 'N'),
  (446, 14, 1, 'B4', 'Do you have family you can live with?', 'Avez-vous de la famille chez qui vivre ?', 'N'),
  (447, 14, 1, 'B5', 'Have you stayed with friends of your family because you had nowhere else?', 'Avez-vous logé chez des amis de votre famille faute d''autre endroit ?', 'N'),
  (448, 14, 1, 'B6', 'Have you been in youth custody or jail?', 'Avez-vous été en centre jeunesse fermé ou en prison ?', 'N'),
  (450, 14, 2, 'C1', 'How often do you sleep outside?', 'À quelle fréquence dormez-vous dehors ?', 'N'),
  (451, 14, 2, 'C2', 'How often do you sleep alone somewhere unsafe?', 'À quelle fréquence dormez-vous seul dans un endroit dangereux ?', 'N'),
  (452, 14, 2, 'C3', 'How often have you been in fights?', 'À quelle fréquence vous êtes-vous battu ?', 'N'),
  (453, 14, 4, 'C4', 'How often do you use cannabis?', 'À quelle fréquence consommez-vous du cannabis ?', 'N'),
  (454, 14, 2, 'C5', 'How often do you spend time with a gang?', 'À quelle fréquence passez-vous du temps avec un gang ?', 'N'),
  (455, 14, 2, 'C6', 'How often have you been threatened with a weapon?', 'À quelle fréquence avez-vous été menacé avec une arme ?', 'N'),
  (457, 14, 2, 'C7', 'Do you feel unsafe where you stay?', 'Vous sentez-vous en danger là où vous restez ?', 'N'),
  (458, 14, 2, 'C8', 'Have you ever felt unsafe with someone you lived with?', 'Vous êtes-vous déjà senti en danger avec une personne qui vivait avec vous ?', 'N'),
  (459, 14, 2, 'C9', 'Have you gone through trauma?', 'Avez-vous vécu un traumatisme ?', 'N'),
  (460, 14, 2, 'C10', 'Do you have trouble controlling your anger?', 'Avez-vous du mal à contrôler votre colère ?', 'N'),
  (461, 14, 2, 'C11', 'Were you kicked out of your home?', 'Avez-vous été mis à la porte de chez vous ?', 'N'),
  (463, 14, 3, 'C12', 'Did you leave school before finishing?', 'Avez-vous quitté l''école avant la fin ?', 'N'),
  (464, 14, 3, 'C13', 'Are you without a driver''s licence or other photo ID?', 'Êtes-vous sans permis de conduire ni autre pièce d''identité avec photo ?', 'N'),
  (465, 14, 3, 'C14', 'Do you struggle to pay for where you live?', 'Avez-vous du mal à payer votre logement ?', 'N'),
  (466, 14, 3, 'C15', 'Do you often go without healthy food?', 'Manquez-vous souvent de nourriture saine ?', 'N'),
  (467, 14, 3, 'C16', 'Are you caring for someone else?', 'Prenez-vous soin d''une autre personne ?', 'N'),
  (468, 14, 3, 'C17', 'Are you missing valid status or identity documents?', 'Vous manque-t-il des documents de statut ou d''identité valides ?', 'N'),
  (469, 14, 4, 'C18', 'Do you miss doctor appointments?', 'Manquez-vous vos rendez-vous médicaux ?', 'N'),
  (470, 14, 1, 'C19', 'Where do you usually sleep?', 'Où dormez-vous habituellement ?', 'N'),
  (471, 14, 2, 'C20', 'Are you in a relationship that hurts you?', 'Êtes-vous dans une relation qui vous fait du mal ?', 'N'),
  (472, 14, 4, 'C21', 'Do you use drugs to cope?', 'Prenez-vous des drogues pour tenir le coup ?', 'N'),
  (473, 14, 3, 'C22', 'Do you have someone who is kind to you?', 'Avez-vous quelqu''un qui est bienveillant envers vous ?', 'N'),
  (474, 14, 1, 'C23', 'Are you staying with friends because you have nowhere else?', 'Restez-vous chez des amis faute d''autre endroit ?', 'N'),
  (475, 14, 3, 'C24', 'Do you have people around who support your well-being?', 'Avez-vous des gens autour de vous qui soutiennent votre bien-être ?', 'N'),
  (476, 14, 3, 'C25', 'Do you find it hard to trust people?', 'Avez-vous du mal à faire confiance aux gens ?', 'N'),
  (478, 14, 4, 'C26', 'Do you have trouble sleeping?', 'Avez-vous du mal à dormir ?', 'N'),
  (479, 14, 4, 'C27', 'Do your plans often go wrong?', 'Vos projets tournent-ils souvent mal ?', 'N'),
  (480, 14, 4, 'C28', 'Do you often feel anxious?', 'Vous sentez-vous souvent anxieux ?', 'N'),
  (481, 14, 4, 'C29', 'Have you lost interest in things you used to enjoy?', 'Avez-vous perdu l''intérêt pour ce que vous aimiez ?', 'N'),
  (482, 14, 4, 'C30', 'Do you eat regular meals?', 'Mangez-vous des repas réguliers ?', 'N'),
  (483, 14, 4, 'C31', 'Are you often scared?', 'Avez-vous souvent peur ?', 'N'),
  (484, 14, 4, 'C32', 'Do upsetting thoughts keep coming back?', 'Des pensées troublantes vous reviennent-elles sans cesse ?', 'N'),
  (485, 14, 4, 'C33', 'Do you take risks that could hurt you?', 'Prenez-vous des risques qui pourraient vous blesser ?', 'N'),
  (486, 14, 4, 'C34', 'Do you spend money faster than you planned?', 'Dépensez-vous votre argent plus vite que prévu ?', 'N'),
  (487, 14, 4, 'C35', 'Do you feel like giving up?', 'Avez-vous envie de tout abandonner ?', 'N'),
  (489, 14, 4, 'C36', 'Do you have trouble concentrating?', 'Avez-vous du mal à vous concentrer ?', 'N'),
  (490, 14, 4, 'C37', 'Have you been prescribed medication for mental health?', 'Vous a-t-on prescrit des médicaments pour la santé mentale ?', 'N'),
  (491, 14, 4, 'C38', 'Have you stopped taking medication prescribed for mental health?', 'Avez-vous cessé de prendre des médicaments prescrits pour la santé mentale ?', 'N'),
  (492, 14, 3, 'C39', 'Is it hard to balance cultural or family obligations?', 'Est-il difficile de concilier vos obligations culturelles ou familiales ?', 'N'),
  (494, 14, 3, 'C40', 'Did you have a difficult upbringing?', 'Avez-vous eu une enfance difficile ?', 'N'),
  (495, 14, 4, 'C41', 'Do you use substances every day?', 'Consommez-vous des substances tous les jours ?', 'N'),
  (496, 14, 4, 'C42', 'Have you taken more medication than prescribed?', 'Avez-vous pris plus de médicaments que prescrit ?', 'N'),
  (497, 14, 3, 'C43', 'Do you often feel resentment toward people?', 'Ressentez-vous souvent de la rancune envers les gens ?', 'N'),
  (498, 14, 3, 'C44', 'Do you avoid people?', 'Évitez-vous les gens ?', 'N'),
  (499, 14, 4, 'C45', 'Has substance use caused you problems?', 'La consommation vous a-t-elle causé des problèmes ?', 'N'),
  (500, 14, 3, 'C46', 'Do you often go days without washing?', 'Passez-vous souvent des jours sans vous laver ?', 'N'),
  (559, 15, 5, 'A1', 'How many children live with you?', 'Combien d''enfants vivent avec vous ?', 'N'),
  (600, 15, 5, 'A2', 'Do you have three or more children?', 'Avez-vous trois enfants ou plus ?', 'N'),
  (601, 15, 5, 'A3', 'Have any of your children been separated from you?', 'L''un de vos enfants a-t-il été séparé de vous ?', 'N'),
  (602, 15, 5, 'A4', 'Do you need help applying for child benefits?', 'Avez-vous besoin d''aide pour demander les prestations pour enfants ?', 'N'),
  (603, 15, 5, 'A5', 'Are you missing child benefits you are eligible for?', 'Vous manque-t-il des prestations pour enfants auxquelles vous avez droit ?', 'N'),
  (605, 15, 3, 'B1', 'Can the family manage its money?', 'La famille arrive-t-elle à gérer son argent ?', 'N'),
  (606, 15, 1, 'B2', 'Does the family have a good rental history?', 'La famille a-t-elle de bons antécédents de location ?', 'N'),
  (607, 15, 3, 'B3', 'Is an adult in the family working or in school?', 'Un adulte de la famille travaille-t-il ou étudie-t-il ?', 'N'),
  (608, 15, 2, 'B4', 'Are the family''s legal matters settled?', 'Les affaires judiciaires de la famille sont-elles réglées ?', 'N'),
  (609, 15, 5, 'B5', 'Do the adults in the family get along?', 'Les adultes de la famille s''entendent-ils ?', 'N'),
  (610, 15, 5, 'B6', 'Is the family free of serious conflict?', 'La famille est-elle exempte de conflits graves ?', 'N'),
  (611, 15, 4, 'B7', 'Does everyone in the family have the medication they need?', 'Chacun dans la famille a-t-il les médicaments dont il a besoin ?', 'N'),
  (612, 15, 1, 'C1', 'How many times have you been homeless since you turned 16?', 'Combien de fois avez-vous été sans logement depuis vos 16 ans ?', 'N'),
  (613, 15, 1, 'C2', 'How many times has the family been homeless in the last 3 years?', 'Combien de fois la famille a-t-elle été sans logement depuis 3 ans ?', 'N'),
  (614, 15, 1, 'C3', 'How many months in total has the family been homeless in the last 3 years?', 'Combien de mois en tout la famille a-t-elle été sans logement depuis 3 ans ?', 'N'),
  (615, 15, 2, 'D1', 'Does everyone in the family feel safe from serious harm?', 'Chacun dans la famille se sent-il à l''abri d''un préjudice grave ?', 'N'),
  (616, 15, 2, 'D2', 'Has anyone in the family seen violence or abuse?', 'Quelqu''un dans la famille a-t-il été témoin de violence ou d''abus ?', 'N'),
  (618, 15, 2, 'D3', 'How often has the family been in a crisis in the last 6 months?', 'Combien de fois la famille a-t-elle vécu une crise depuis 6 mois ?', 'N'),
  (619, 15, 4, 'D4', 'How often has a health or behaviour problem come up in the last 6 months?', 'Combien de fois un problème de santé ou de comportement est-il survenu depuis 6 mois ?', 'N'),
  (620, 15, 4, 'D5', 'How often has a health or behaviour problem lasted 6 months or more?', 'Combien de fois un problème de santé ou de comportement a-t-il duré 6 mois ou plus ?', 'N'),
  (621, 15, 5, 'D6', 'How often has a child had trouble at school?', 'Combien de fois un enfant a-t-il eu des difficultés à l''école ?', 'N'),
  (622, 15, 4, 'D7', 'How often has anyone overdosed?', 'Combien de fois quelqu''un a-t-il fait une surdose ?', 'N'),
  (623, 15, 4, 'D8', 'How often has anyone tried to end their life?', 'Combien de fois quelqu''un a-t-il tenté de mettre fin à ses jours ?', 'N'),
  (625, 15, 5, 'D9', 'Does a child have trouble learning to read?', 'Un enfant a-t-il du mal à apprendre à lire ?', 'N'),
  (626, 15, 4, 'D10', 'Has anyone in the family harmed themselves?', 'Quelqu''un dans la famille s''est-il fait du mal ?', 'N'),
  (627, 15, 2, 'D11', 'Has anyone in the family hurt another family member?', 'Quelqu''un dans la famille a-t-il blessé un autre membre ?', 'N'),
  (628, 15, 4, 'D12', 'Does anyone have frequent nightmares?', 'Quelqu''un fait-il souvent des cauchemars ?', 'N'),
  (629, 15, 4, 'D13', 'Does anyone hear voices others do not hear?', 'Quelqu''un entend-il des voix que les autres n''entendent pas ?', 'N'),
  (631, 15, 4, 'D14', 'Has anyone had blackouts?', 'Quelqu''un a-t-il eu des pertes de conscience ?', 'N'),
  (632, 15, 4, 'D15', 'Has anyone had a serious blow to the head?', 'Quelqu''un a-t-il reçu un coup grave à la tête ?', 'N'),
  (633, 15, 4, 'D16', 'Is anyone in the family pregnant?', 'Quelqu''un dans la famille est-il enceinte ?', 'N'),
  (634, 15, 4, 'D17', 'Has anyone been diagnosed with a mood disorder?', 'Quelqu''un a-t-il reçu un diagnostic de trouble de l''humeur ?', 'N'),
  (635, 15, 4, 'D18', 'Has anyone been diagnosed with a psychotic disorder?', 'Quelqu''un a-t-il reçu un diagnostic de trouble psychotique ?', 'N'),
  (636, 15, 4, 'D19', 'Has anyone been diagnosed with post-traumatic stress?', 'Quelqu''un a-t-il reçu un diagnostic de stress post-traumatique ?', 'N'),
  (637, 15, 4, 'D20', 'Is anyone seeing a doctor for mental health?', 'Quelqu''un consulte-t-il un médecin pour sa santé mentale ?', 'N'),
  (638, 15, 1, 'D21', 'Where does the family usually sleep?', 'Où la famille dort-elle habituellement ?', 'N'),
  (639, 15, 4, 'D22', 'Does anyone have an illness that limits daily life?', 'Quelqu''un a-t-il une maladie qui limite sa vie quotidienne ?', 'N'),
  (640, 15, 4, 'D23', 'Does anyone have a long-term health condition?', 'Quelqu''un a-t-il un problème de santé de longue durée ?', 'N'),
  (641, 15, 3, 'D24', 'Does everyone have what they need to stay clean?', 'Chacun a-t-il ce qu''il faut pour rester propre ?', 'N'),
  (642, 15, 4, 'D25', 'Has anyone been treated for cancer?', 'Quelqu''un a-t-il été traité pour un cancer ?', 'N'),
  (643, 15, 4, 'D26', 'Is everyone''s serious illness being treated?', 'Les maladies graves de chacun sont-elles traitées ?', 'N'),
  (644, 15, 4, 'D27', 'Does anyone have ongoing tooth or back pain?', 'Quelqu''un a-t-il des douleurs persistantes aux dents ou au dos ?', 'N'),
  (646, 15, 5, 'D28', 'Does a child often have tantrums?', 'Un enfant fait-il souvent des crises ?', 'N'),
  (647, 15, 4, 'D29', 'Does anyone have repeated infections?', 'Quelqu''un a-t-il des infections à répétition ?', 'N'),
  (648, 15, 4, 'D30', 'Does anyone have a sexually transmitted infection?', 'Quelqu''un a-t-il une infection transmise sexuellement ?', 'N'),
  (649, 15, 3, 'D31', 'Does everyone have the hygiene supplies they need?', 'Chacun a-t-il les produits d''hygiène dont il a besoin ?', 'N'),
  (650, 15, 4, 'D32', 'Does anyone have a severe allergy?', 'Quelqu''un a-t-il une allergie grave ?', 'N'),
  (651, 15, 4, 'D33', 'Has anyone gone to an emergency room in the last 6 months?', 'Quelqu''un est-il allé à l''urgence depuis 6 mois ?', 'N'),
  (652, 15, 4, 'D34', 'Has anyone been taken by ambulance in the last 6 months?', 'Quelqu''un a-t-il été transporté en ambulance depuis 6 mois ?', 'N'),
  (654, 15, 4, 'D35', 'Has anyone stayed in hospital in the last 6 months?', 'Quelqu''un a-t-il été hospitalisé depuis 6 mois ?', 'N'),
  (655, 15, 5, 'D36', 'Has a child been neglected?', 'Un enfant a-t-il été négligé ?', 'N'),
  (656, 15, 2, 'D37', 'Has anyone been physically abused?', 'Quelqu''un a-t-il subi de la violence physique ?', 'N'),
  (658, 15, 2, 'D38', 'Has anyone been sexually abused?', 'Quelqu''un a-t-il subi de la violence sexuelle ?', 'N'),
  (659, 15, 2, 'D39', 'Does someone control what the family does or spends?', 'Quelqu''un contrôle-t-il ce que la famille fait ou dépense ?', 'N'),
  (660, 15, 2, 'D40', 'Has anyone been hit by a partner?', 'Quelqu''un a-t-il été frappé par un partenaire ?', 'N'),
  (661, 15, 4, 'D41', 'Has anyone been hurt in a traffic accident?', 'Quelqu''un a-t-il été blessé dans un accident de la route ?', 'N'),
  (662, 15, 4, 'D42', 'Has anyone been hurt at work?', 'Quelqu''un a-t-il été blessé au travail ?', 'N'),
  (663, 15, 5, 'D43', 'Has a child been hurt during sports or activities?', 'Un enfant a-t-il été blessé pendant un sport ou une activité ?', 'N'),
  (664, 15, 4, 'D44', 'Has anyone been hurt in an accident at home?', 'Quelqu''un a-t-il été blessé dans un accident à la maison ?', 'N'),
  (665, 15, 4, 'D45', 'Has anyone had a wound that needed stitches?', 'Quelqu''un a-t-il eu une plaie qui a demandé des points ?', 'N'),
  (666, 15, 4, 'D46', 'Does anyone bruise often without knowing why?', 'Quelqu''un a-t-il souvent des bleus sans savoir pourquoi ?', 'N'),
  (667, 15, 4, 'D47', 'Has everyone been free of falls and broken bones?', 'Chacun a-t-il été épargné par les chutes et les fractures ?', 'N'),
  (668, 15, 4, 'D48', 'Has anyone had a brain injury?', 'Quelqu''un a-t-il eu une lésion cérébrale ?', 'N'),
  (669, 15, 4, 'D49', 'Has anyone had a serious burn?', 'Quelqu''un a-t-il eu une brûlure grave ?', 'N'),
  (670, 15, 1, 'D50', 'Is your home free of pests and chemicals that make you sick?', 'Votre logement est-il exempt de parasites et de produits qui rendent malade ?', 'N'),
  (671, 15, 4, 'D51', 'Is there anything else about the family''s health we should know?', 'Y a-t-il autre chose à savoir sur la santé de la famille ?', 'N')
ON CONFLICT (assessmentquestionid) DO NOTHING;
INSERT INTO hifis_spdat_assessmentquestions_scores (assessmentquestionid, scorevalue, descriptione, descriptionf) VALUES
  (11, 0, 'None', 'Aucun'),
  (11, 1, 'Low', 'Faible'),
  (11, 2, 'Moderate', 'Modéré'),
  (11, 3, 'High', 'Élevé'),
  (11, 4, 'Very high', 'Très élevé'),
  (12, 0, 'None', 'Aucun'),
  (12, 1, 'Low', 'Faible'),
  (12, 2, 'Moderate', 'Modéré'),
  (12, 3, 'High', 'Élevé'),
  (12, 4, 'Very high', 'Très élevé'),
  (13, 0, 'None', 'Aucun'),
  (13, 1, 'Low', 'Faible'),
  (13, 2, 'Moderate', 'Modéré'),
  (13, 3, 'High', 'Élevé'),
  (13, 4, 'Very high', 'Très élevé'),
  (14, 0, 'None', 'Aucun'),
  (14, 1, 'Low', 'Faible'),
  (14, 2, 'Moderate', 'Modéré'),
  (14, 3, 'High', 'Élevé'),
  (14, 4, 'Very high', 'Très élevé'),
  (21, 0, 'None', 'Aucun'),
  (21, 1, 'Low', 'Faible'),
  (21, 2, 'Moderate', 'Modéré'),
  (21, 3, 'High', 'Élevé'),
  (21, 4, 'Very high', 'Très élevé'),
  (22, 0, 'None', 'Aucun'),
  (22, 1, 'Low', 'Faible'),
  (22, 2, 'Moderate', 'Modéré'),
  (22, 3, 'High', 'Élevé'),
  (22, 4, 'Very high', 'Très élevé'),
  (23, 0, 'None', 'Aucun'),
  (23, 1, 'Low', 'Faible'),
  (23, 2, 'Moderate', 'Modéré'),
  (23, 3, 'High', 'Élevé'),
  (23, 4, 'Very high', 'Très élevé'),
  (24, 0, 'None', 'Aucun'),
  (24, 1, 'Low', 'Faible'),
  (24, 2, 'Moderate', 'Modéré'),
  (24, 3, 'High', 'Élevé'),
  (24, 4, 'Very high', 'Très élevé'),
  (25, 0, 'None', 'Aucun'),
  (25, 1, 'Low', 'Faible'),
  (25, 2, 'Moderate', 'Modéré'),
  (25, 3, 'High', 'Élevé'),
  (25, 4, 'Very high', 'Très élevé'),
  (71, 0, 'None', 'Aucun'),
  (71, 1, 'Low', 'Faible'),
  (71, 2, 'Moderate', 'Modéré'),
  (71, 3, 'High', 'Élevé'),
  (71, 4, 'Very high', 'Très élevé'),
  (72, 0, 'None', 'Aucun'),
  (72, 1, 'Low', 'Faible'),
  (72, 2, 'Moderate', 'Modéré'),
  (72, 3, 'High', 'Élevé'),
  (72, 4, 'Very high', 'Très élevé'),
  (73, 0, 'None', 'Aucun'),
  (73, 1, 'Low', 'Faible'),
  (73, 2, 'Moderate', 'Modéré'),
  (73, 3, 'High', 'Élevé'),
  (73, 4, 'Very high', 'Très élevé'),
  (74, 0, 'None', 'Aucun'),
  (74, 1, 'Low', 'Faible'),
  (74, 2, 'Moderate', 'Modéré'),
  (74, 3, 'High', 'Élevé'),
  (74, 4, 'Very high', 'Très élevé'),
  (81, 0, 'None', 'Aucun'),
  (81, 1, 'Low', 'Faible'),
  (81, 2, 'Moderate', 'Modéré'),
  (81, 3, 'High', 'Élevé'),
  (81, 4, 'Very high', 'Très élevé'),
  (82, 0, 'None', 'Aucun'),
  (82, 1, 'Low', 'Faible'),
  (82, 2, 'Moderate', 'Modéré'),
  (82, 3, 'High', 'Élevé'),
  (82, 4, 'Very high', 'Très élevé'),
  (83, 0, 'None', 'Aucun'),
  (83, 1, 'Low', 'Faible'),
  (83, 2, 'Moderate', 'Modéré'),
  (83, 3, 'High', 'Élevé'),
  (83, 4, 'Very high', 'Très élevé'),
  (84, 0, 'None', 'Aucun'),
  (84, 1, 'Low', 'Faible'),
  (84, 2, 'Moderate', 'Modéré'),
  (84, 3, 'High', 'Élevé'),
  (84, 4, 'Very high', 'Très élevé'),
  (85, 0, 'None', 'Aucun'),
  (85, 1, 'Low', 'Faible'),
  (85, 2, 'Moderate', 'Modéré'),
  (85, 3, 'High', 'Élevé'),
  (85, 4, 'Very high', 'Très élevé'),
  (91, 0, 'None', 'Aucun'),
  (91, 1, 'Low', 'Faible'),
  (91, 2, 'Moderate', 'Modéré'),
  (91, 3, 'High', 'Élevé'),
  (91, 4, 'Very high', 'Très élevé'),
  (92, 0, 'None', 'Aucun'),
  (92, 1, 'Low', 'Faible'),
  (92, 2, 'Moderate', 'Modéré'),
  (92, 3, 'High', 'Élevé'),
  (92, 4, 'Very high', 'Très élevé'),
  (93, 0, 'None', 'Aucun'),
  (93, 1, 'Low', 'Faible'),
  (93, 2, 'Moderate', 'Modéré'),
  (93, 3, 'High', 'Élevé'),
  (93, 4, 'Very high', 'Très élevé'),
  (94, 0, 'None', 'Aucun'),
  (94, 1, 'Low', 'Faible'),
  (94, 2, 'Moderate', 'Modéré'),
  (94, 3, 'High', 'Élevé'),
  (94, 4, 'Very high', 'Très élevé'),
  (515, 0, 'Not at all', 'Pas du tout'),
  (515, 1, 'Somewhat', 'Un peu'),
  (515, 2, 'A lot', 'Beaucoup'),
  (516, 0, 'Not at all', 'Pas du tout'),
  (516, 1, 'Somewhat', 'Un peu'),
  (516, 2, 'A lot', 'Beaucoup'),
  (517, 0, 'Never', 'Jamais'),
  (517, 1, 'Sometimes', 'Parfois'),
  (517, 2, 'Often', 'Souvent'),
  (518, 0, 'Never', 'Jamais'),
  (518, 1, 'Sometimes', 'Parfois'),
  (518, 2, 'Often', 'Souvent'),
  (519, 0, 'Never', 'Jamais'),
  (519, 1, 'Sometimes', 'Parfois'),
  (519, 2, 'Often', 'Souvent'),
  (520, 0, 'Never', 'Jamais'),
  (520, 1, 'Sometimes', 'Parfois'),
  (520, 2, 'Often', 'Souvent'),
  (450, 0, 'Never', 'Jamais'),
  (450, 1, 'Sometimes', 'Parfois'),
  (450, 2, 'Often', 'Souvent'),
  (451, 0, 'Never', 'Jamais'),
  (451, 1, 'Sometimes', 'Parfois'),
  (451, 2, 'Often', 'Souvent'),
  (452, 0, 'Never', 'Jamais'),
  (452, 1, 'Sometimes', 'Parfois'),
  (452, 2, 'Often', 'Souvent'),
  (453, 0, 'Never', 'Jamais'),
  (453, 1, 'Sometimes', 'Parfois'),
  (453, 2, 'Often', 'Souvent'),
  (454, 0, 'Never', 'Jamais'),
  (454, 1, 'Sometimes', 'Parfois'),
  (454, 2, 'Often', 'Souvent'),
  (455, 0, 'Never', 'Jamais'),
  (455, 1, 'Sometimes', 'Parfois'),
  (455, 2, 'Often', 'Souvent'),
  (618, 0, 'None', 'Aucune fois'),
  (618, 1, 'Once', 'Une fois'),
  (618, 2, 'More than once', 'Plus d''une fois'),
  (619, 0, 'None', 'Aucune fois'),
  (619, 1, 'Once', 'Une fois'),
  (619, 2, 'More than once', 'Plus d''une fois'),
  (620, 0, 'None', 'Aucune fois'),
  (620, 1, 'Once', 'Une fois'),
  (620, 2, 'More than once', 'Plus d''une fois'),
  (621, 0, 'None', 'Aucune fois'),
  (621, 1, 'Once', 'Une fois'),
  (621, 2, 'More than once', 'Plus d''une fois'),
  (622, 0, 'None', 'Aucune fois'),
  (622, 1, 'Once', 'Une fois'),
  (622, 2, 'More than once', 'Plus d''une fois'),
  (623, 0, 'None', 'Aucune fois'),
  (623, 1, 'Once', 'Une fois'),
  (623, 2, 'More than once', 'Plus d''une fois')
ON CONFLICT (assessmentquestionid, scorevalue) DO NOTHING;
-- VAT type 1 scores with VATCalculation_VAT: each answer's ScoreValue under its question's Component "1"-"10" (SS, BN, IMR,
-- MR, OO, MH, SU, C, SB, H of the scoring summary), total = their sum. One question per component (a second one would
-- overwrite its section's score), rated 0-4; its AssessmentQuestionID and category (1-10, seeded above) are the component's number.
INSERT INTO hifis_vat_assessmentquestions (assessmentquestionid, intaketypeid, categorytypeid, component, questione, questionf, observeyn) VALUES
  (1, 1, 1, '1', 'How much help does the person need to stay safe and get by day to day?', 'Quelle aide faut-il à la personne pour rester en sécurité et se débrouiller au quotidien ?', 'N'),
  (2, 1, 2, '2', 'How much help does the person need to get food, clothing and hygiene?', 'Quelle aide faut-il à la personne pour se procurer nourriture, vêtements et hygiène ?', 'N'),
  (3, 1, 3, '3', 'How many signs of serious health risk does the person show?', 'Combien de signes de risque grave pour la santé la personne montre-t-elle ?', 'N'),
  (4, 1, 4, '4', 'How much care do the person''s medical conditions need?', 'Quels soins les problèmes médicaux de la personne demandent-ils ?', 'N'),
  (5, 1, 5, '5', 'How much trouble does the person have keeping track of time, place and plans?', 'Quelle difficulté la personne a-t-elle à se situer dans le temps, les lieux et ses projets ?', 'N'),
  (6, 1, 6, '6', 'How much do mental health concerns affect the person?', 'À quel point des problèmes de santé mentale touchent-ils la personne ?', 'N'),
  (7, 1, 7, '7', 'How much does substance use affect the person?', 'À quel point la consommation de substances touche-t-elle la personne ?', 'N'),
  (8, 1, 8, '8', 'How much trouble does the person have making their needs understood?', 'Quelle difficulté la personne a-t-elle à faire comprendre ses besoins ?', 'N'),
  (9, 1, 9, '9', 'How much do the person''s behaviours cause problems with others?', 'À quel point les comportements de la personne causent-ils des problèmes avec les autres ?', 'N'),
  (10, 1, 10, '10', 'How long and how often has the person been homeless?', 'Depuis combien de temps et combien de fois la personne a-t-elle été sans logement ?', 'N')
ON CONFLICT (assessmentquestionid) DO NOTHING;
INSERT INTO hifis_vat_assessmentquestions_scores (assessmentquestionid, scorevalue, descriptione, descriptionf) VALUES
  (1, 0, 'No concern', 'Aucune inquiétude'),
  (1, 1, 'Low', 'Faible'),
  (1, 2, 'Moderate', 'Modéré'),
  (1, 3, 'High', 'Élevé'),
  (1, 4, 'Very high', 'Très élevé'),
  (2, 0, 'No concern', 'Aucune inquiétude'),
  (2, 1, 'Low', 'Faible'),
  (2, 2, 'Moderate', 'Modéré'),
  (2, 3, 'High', 'Élevé'),
  (2, 4, 'Very high', 'Très élevé'),
  (3, 0, 'No concern', 'Aucune inquiétude'),
  (3, 1, 'Low', 'Faible'),
  (3, 2, 'Moderate', 'Modéré'),
  (3, 3, 'High', 'Élevé'),
  (3, 4, 'Very high', 'Très élevé'),
  (4, 0, 'No concern', 'Aucune inquiétude'),
  (4, 1, 'Low', 'Faible'),
  (4, 2, 'Moderate', 'Modéré'),
  (4, 3, 'High', 'Élevé'),
  (4, 4, 'Very high', 'Très élevé'),
  (5, 0, 'No concern', 'Aucune inquiétude'),
  (5, 1, 'Low', 'Faible'),
  (5, 2, 'Moderate', 'Modéré'),
  (5, 3, 'High', 'Élevé'),
  (5, 4, 'Very high', 'Très élevé'),
  (6, 0, 'No concern', 'Aucune inquiétude'),
  (6, 1, 'Low', 'Faible'),
  (6, 2, 'Moderate', 'Modéré'),
  (6, 3, 'High', 'Élevé'),
  (6, 4, 'Very high', 'Très élevé'),
  (7, 0, 'No concern', 'Aucune inquiétude'),
  (7, 1, 'Low', 'Faible'),
  (7, 2, 'Moderate', 'Modéré'),
  (7, 3, 'High', 'Élevé'),
  (7, 4, 'Very high', 'Très élevé'),
  (8, 0, 'No concern', 'Aucune inquiétude'),
  (8, 1, 'Low', 'Faible'),
  (8, 2, 'Moderate', 'Modéré'),
  (8, 3, 'High', 'Élevé'),
  (8, 4, 'Very high', 'Très élevé'),
  (9, 0, 'No concern', 'Aucune inquiétude'),
  (9, 1, 'Low', 'Faible'),
  (9, 2, 'Moderate', 'Modéré'),
  (9, 3, 'High', 'Élevé'),
  (9, 4, 'Very high', 'Très élevé'),
  (10, 0, 'No concern', 'Aucune inquiétude'),
  (10, 1, 'Low', 'Faible'),
  (10, 2, 'Moderate', 'Modéré'),
  (10, 3, 'High', 'Élevé'),
  (10, 4, 'Very high', 'Très élevé')
ON CONFLICT (assessmentquestionid, scorevalue) DO NOTHING;

-- Move every identity sequence past the IDs given above.
DO $$
DECLARE r record;
BEGIN
  FOR r IN SELECT table_name, column_name FROM information_schema.columns
           WHERE table_schema = 'public' AND is_identity = 'YES' LOOP
    EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), COALESCE((SELECT max(%I) FROM %I), 0) + 1, false)',
                   r.table_name, r.column_name, r.column_name, r.table_name);
  END LOOP;
END $$;
