/*
 * Holds compile-time constants: fixed record ids, culture names, session, cache and configuration
 * key strings, date and time format patterns, unit conversion factors, image sizes and MIME types,
 * layout values, role GUID strings, and three nested tables of survey question GUID strings.
 * Nothing here runs code or holds state, and other code reads these members by name. Every member
 * is const, so C# copies each value into every assembly that uses it when that assembly is
 * compiled, and an edited value reaches a caller only after the caller is rebuilt. The three
 * question tables reuse many GUID strings under different names, so changing a question's value in
 * one table leaves the others untouched.
 */
namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// Declared as an ordinary class, not a static one, but it has only const members and nested
    /// classes, so an instance would carry no data of its own.
    /// </summary>
    public class Constants
    {
        //Database run time configurations
        public const int HOUSING_UNITS_TO_LOAD = 50;
        public const int MIN_DOB_YEAR = 150;
        /// <summary>
        /// ANONYMOUS_CLIENT_ID and ADMIN_USER_ID both hold 1 while ADMIN_PEOPLE_ID holds 2. An id
        /// here means something only together with the kind of record it is compared against, and
        /// the ids cannot stand in for one another.
        /// </summary>
        public const int ANONYMOUS_CLIENT_ID = 1;
        public const int ADMIN_PEOPLE_ID = 2;
        public const int ADMIN_USER_ID = 1;
        /// <summary>
        /// Defined from ANONYMOUS_CLIENT_ID, so both names always carry the same value, 1. Editing
        /// ANONYMOUS_CLIENT_ID moves WalkInID with it.
        /// </summary>
        public const int WalkInID = ANONYMOUS_CLIENT_ID;
        /// <summary>
        /// Cast from the GenderTypes enum at compile time, so these ids follow the enum's
        /// underlying numbers. Renumbering those enum members changes MaleID and FemaleID without
        /// any edit here.
        /// </summary>
        public const int MaleID = (int)GenderTypes.Male;
        public const int FemaleID = (int)GenderTypes.Female;
        /// <summary>
        /// A negative sentinel, so it cannot be mistaken for a positive id such as the ones above.
        /// </summary>
        public const int USERNAME_INVALID = -1;
        /// <summary>
        /// The lowercase and capitalised spellings are separate literals. A case-sensitive match
        /// against one does not catch the other, and a form such as all capitals matches neither.
        /// </summary>
        public const string PASSWORD_KEYWORD = "password";
        public const string PASSWORD_KEYWORD_WITHCAPITAL = "Password";
        public const string HIDDEN_PLACEHOLDER = "***hidden***";
        /// <summary>
        /// One key per language, with different text for each, so English and French labels are
        /// kept under separate entries and never overwrite each other.
        /// </summary>
        public const string EnglishLabelsCache = "EnglishLabels";
        public const string FrenchLabelsCache = "FrenchLabels";

        /// <summary>
        /// Constants to be shared across all the pages throughout application sessions
        /// </summary>
        public const string EnglishTypeCache = "EnglishTypeCache";
        public const string FrenchTypeCache = "FrenchTypeCache";

        /// <summary>
        /// Standard .NET culture names that CultureInfo accepts. The two cultures format numbers,
        /// dates and the tt designator differently, so the pattern strings below give different
        /// text under each.
        /// </summary>
        public const string Eng = "en-CA";
        public const string Fr = "fr-CA";

        public const int ClientMinimumVeteranAge = 15;
        public const int ClientAgeValidation = 85;
        public const string UserSecurityQuestion = "Random";

        /// <summary>
        /// The session entry is stored under this string value, not under the constant's name. Code
        /// reading the entry must use this constant rather than a retyped key, or the lookup finds
        /// nothing.
        /// </summary>
        public const string CurrentCultureSession = "CurentCulture";
        public const string LastReferrer = "LastReferrer";
        public const string TempDataSidemenuList = "TempDataSidemenuList";
        public const string TEMPLATE_NAME_EXPENDEDTIME = "ExpendedTime";
        /// <summary>
        /// Custom .NET date and time format strings, passed to ToString or ParseExact. Parsing with
        /// these patterns succeeds only on text in exactly this shape.
        /// </summary>
        public class DateTimeFormat
        {
            /// <summary>
            /// Four-digit year, then two-digit month and day. Uppercase MM is the month; lowercase
            /// mm would give minutes instead.
            /// </summary>
            public const string Date = "yyyy-MM-dd";
            /// <summary>
            /// hh is the 12-hour clock padded to two digits and tt the culture's AM/PM designator,
            /// so 14:05 formats as 02 then 05 followed by the afternoon designator. Dropping tt
            /// would make morning and afternoon times identical.
            /// </summary>
            public const string Time = "hh:mm tt";
            /// <summary>
            /// Repeats the Date and Time patterns joined by one space as its own literal. Editing
            /// Date or Time does not change this value.
            /// </summary>
            public const string DateAndTime = "yyyy-MM-dd hh:mm tt";
        }

        /// <summary>
        /// Written in braced form. Guid.Parse accepts this shape, but a plain string comparison
        /// with the same GUID written without braces or in lowercase does not match.
        /// </summary>
        public const string AdministratorGuid = "{BE6B3792-CDC4-4037-8FAA-7DC1F39E0F0E}";
        public const string OperatorsGuid = "{88190087-BA48-41BC-940C-734DB55DA875}";

        /// <summary>
        /// Role names kept as separate literals. Nothing in this class ties a role name to one of
        /// the GUIDs above or below.
        /// </summary>
        public const string RoleAdministrators = "Administrators";
        public const string RoleOperators = "Operators";

        public const string CaseManagerGuid = "{0D877768-600B-48E2-9E01-C4F8FE2F30F0}";
        public const string ProbationOfficerGuid = "{C6628C8D-FBC8-426F-B084-5959488CF2F9}";
        public const string SupervisorGuid = "{9C2CBC09-3381-42DC-9AFA-EE607CD8BD50}";
        /// <summary>
        /// Multiply kilograms by this to get pounds. For example, 70 kg × 2.20462262 ≈ 154.32 lb,
        /// and dividing by the same factor converts back.
        /// </summary>
        public const double cKG2POUND = 2.20462262;
        /// <summary>
        /// Multiply centimetres by this to get inches, so 180 cm × 0.39 = 70.2 in. It is not the
        /// reciprocal of cINCH2CM (1 / 2.54 ≈ 0.3937), so 180 cm converted to inches and back
        /// through cINCH2CM gives 70.2 × 2.54 = 178.308 cm, not 180.
        /// </summary>
        public const double cCM2INCH = .39;

        /// <summary>
        /// cFT2CM equals cFT2INCH × cINCH2CM (12 × 2.54 = 30.48), so converting feet straight to
        /// centimetres matches going through inches. For example, 5 ft 10 in = 5 × 30.48 + 10 ×
        /// 2.54 = 152.4 + 25.4 = 177.8 cm.
        /// </summary>
        public const double cFT2INCH = 12;
        public const double cFT2CM = 30.48;
        public const double cINCH2CM = 2.54;

        /// <summary>
        /// Declared as short, but arithmetic with it promotes to int. For example, 150 / MINUTES
        /// gives 2 and 150 % MINUTES gives 30 in integer math, so 150 minutes splits into 2 hours
        /// and 30 minutes.
        /// </summary>
        public const short MINUTES = 60;


        /// <summary>
        /// Standard MIME type strings, one per image format. They must match the Content-Type text
        /// exactly.
        /// </summary>
        public const string MIMETYPE_JPG = "image/jpeg";
        public const string MIMETYPE_PNG = "image/png";
        public const string MIMETYPE_GIF = "image/gif";
        /// <summary>
        /// The default photo's name ends in .jpg and its MIME type is the JPEG type.
        /// DEFAULT_PHOTO_MIME_TYPE repeats the MIMETYPE_JPG text as its own literal, so changing
        /// one of the two does not change the other.
        /// </summary>
        public const string DEFAULT_PHOTO_NAME = "DefaultPhoto.jpg";
        public const string DEFAULT_PHOTO_MIME_TYPE = "image/jpeg";

        /// <summary>
        /// Square, 250 × 250 pixels, as are the thumbnail sizes at 100 × 100.
        /// </summary>
        public const int PROFILE_WIDTH = 250;
        public const int PROFILE_HEIGHT = 250;

        /// <summary>
        /// A 4:3 ratio (800 / 600), unlike the square profile and thumbnail sizes. An image sized
        /// to both width and height here keeps its proportions only if it is already 4:3.
        /// </summary>
        public const int HOUSE_UNIT_WIDTH = 800;
        public const int HOUSE_UNIT_HEIGHT = 600;

        public const int THUMBNAIL_WIDTH = 100;
        public const int THUMBNAIL_HEIGHT = 100;

        /// <summary>
        /// CSS length strings that already include their units, px and %. They are meant to be
        /// written into styles as text, not used in arithmetic.
        /// </summary>
        public const string EmptyDivHeight = "35px";
        /// <summary>
        /// Three columns at 32.8% each take 3 × 32.8 = 98.4% of the row, leaving 1.6%. Raising
        /// NumberOfGridColumns without lowering this width would push the total past 100%.
        /// </summary>
        public const string CustomTableGridWidth = "32.8%";
        public const int NumberOfGridColumns = 3;

        public const string ConcurrencyConflict = "ConcurrencyConflict";
        /// <summary>
        /// Numerically equal to ANONYMOUS_CLIENT_ID and ADMIN_USER_ID but declared on its own, so
        /// changing either of those leaves this at 1.
        /// </summary>
        public const int LookupDefaultValue = 1;

        public const string Home = "Bulletin/Bulletin";

        public const string cFlagAsIs = "<~ASIS~>";

        public const string cValidaationMsgNoDisplay = ".      ."; //make the div invisible to user

        public const string cTemporaryDefaultPassword = "123456";
        public const string cTemporaryDefaultSecretQuestion = "Random";
        public const string cTemporaryDefaultSecretAnswer = "Random";

        /// <summary>
        /// Maps question names to GUID strings written in uppercase without braces. Entries that
        /// share a numeric prefix sit together. A name in this table does not carry over to the
        /// other two tables: the same GUID string often appears there under a different number or
        /// wording.
        /// </summary>
        public static class Pit2018QuestionGUIDs
        {
            /// <summary>
            /// Holds the value that PitQuestionGUIDs and PitQuestionGUIDs2020 give to their hidden
            /// homelessness entry. Their plain tonight entry differs from it only in the last
            /// digit, so compare the full string.
            /// </summary>
            public const string SQ1_TONIGHT_HH = "308938FD-6FCD-48E1-8535-64D853C20077";
            public const string SQ1_TONIGHT = "AA9C21D3-30CB-4082-A714-5B1FB9D2F706";
            public const string SQ1_HOWLONG_HH = "AF0A1432-D6E8-48E4-85B3-B07D4B5AF144";
            public const string SQ2_HAVEPLACE_HH = "F800C385-26C0-4C8F-87DC-BB592C9F418B";
            /// <summary>
            /// The same string is Q02_Family_ADD in PitQuestionGUIDs and Q01_FAMILY_ADD in
            /// PitQuestionGUIDs2020, so question numbers shift between tables while the GUID stays
            /// the same.
            /// </summary>
            public const string Q01_FAMILY_ADD = "CAC049C5-BECE-4F0C-800B-8D8CB639CA53";
            public const string Q01_FAM_MEMBERS = "589BC8A2-A044-4CE2-AC7D-ED2E423FFD76";
            public const string Q02_AGE_ADD = "DE37F489-94A0-4835-A105-01000428CE8E";
            public const string Q02_AGE = "47B141A7-C709-4FF0-8FD6-EACD8417BE8A";
            public const string Q03_HMLS_AGE_ADD = "FFF11985-5992-43AC-B9AA-0D5D0ED90130";
            public const string Q03_HMLS_AGE = "35DEDA28-72FF-4F95-A290-678BDE00F7E4";
            public const string Q04_HMLS_DAYS_ADD = "51D4D6B0-8B76-499A-85D5-3C2FCE6B11B3";
            public const string Q04_HMLS_DAYS = "FDFDF73C-2644-4005-A54B-5E7BBF94C47D";
            public const string Q05_HMLS_COUNT_ADD = "6FBC3314-161E-4D24-87C6-A6D5E4D43862";
            public const string Q05_HMLS_COUNT = "2C61C21E-44B0-46D2-8B54-26E57A138115";
            public const string Q06_EMERG_SHELT = "0C8083EE-12A2-4BF1-8773-EAB371A6A086";
            public const string Q07_BEEN_HERE_ADD = "5B6A8C08-61C4-41F5-8C09-0A6E369D65C7";
            public const string Q07_BEEN_HERE_DAYS = "5AD090B9-86AD-4906-8876-813D65A2CC1A";
            public const string Q07_LIVE_BFORE_ADD = "C4B8A4B4-3E5D-47BF-B88C-DAF33F28E4CF";
            public const string Q07_COUNTRY = "E9AE66F7-E2C7-4375-82A1-D98A8A8C4814";
            public const string Q07_PROVINCE = "9A9D7644-AD99-46CB-8D18-B057B9D14959";
            public const string Q07_COMMUNITY = "381F3039-B391-4FF6-9EE8-21DAA4CE2802";
            public const string Q08_IMGRNT_REFUGEE = "B8D8464C-5A8B-4D12-BDA5-1D24F7FA4D7C";
            public const string Q08_IN_CNADA_ADD = "14DFFCDB-362D-4921-A797-06E6A85F7B7A";
            public const string Q08_IN_CNADA_DAYS = "2AAA0491-D9C4-4FBC-83D0-F1090AD7CBC9";
            public const string Q09_INDIGENOUS = "E2E900B0-B0B3-4649-B301-DFF16373BDA9";
            public const string Q10_VETERAN = "D6DA2D8C-9B17-4014-84C1-B6C3640514DE";
            public const string Q11_GENDER = "F81A3F79-7A47-427F-A90A-DE03A27F3818";
            public const string Q11_GENDER_OTH = "48DCDD4C-ECAE-465C-91D9-47CE7BCDC32A";
            public const string Q12_SEX_ORENT = "4A33CA3A-304F-4B8B-B500-6FFD3C8EC271";
            public const string Q12_SEX_ORENT_OTH = "6252F569-187E-46EC-BE8C-D2285469BFC8";
            public const string Q13_HOUSE_LOSS = "B3C26347-2E74-43BA-B008-89D8008FA362";
            public const string Q13_MULTI_SELECT = "616AF5AB-7A91-48A1-892A-5E1ACD7571E3";
            public const string Q14_INCOME = "0680A147-E22F-40FB-851D-79AB70B142EF";
            public const string Q14_MULTI_SELECT = "9766CA56-AC79-4CFA-BBD1-7840CA586000";
            /// <summary>
            /// The same value is named CR1_Homeless_Shelter_Past_Year_ADD in PitQuestionGUIDs and
            /// CR5_EMERG_SHELT_RSN in PitQuestionGUIDs2020. A match on the GUID is reliable across
            /// tables, but a match on the prefix is not.
            /// </summary>
            public const string CR6_EMERG_SHELT_RSN = "18FD2053-2F4F-4DEC-ACF2-0F5948FF72BC";
            public const string CR6_MULTI_SELECT = "11D1978F-87EE-4E71-8B14-E61505BA8E2A";
            public const string CR7_CAME_HERE = "5C5B3CD4-485B-424B-86FD-15A1ABAA0704";
            public const string CR7_CAME_HERE_OTH = "932B4ECA-A0C1-4B50-9684-3A831FF5B5FE";
            public const string CR8_CITIZEN = "53909AFB-C2F3-4459-A630-B41A48B421AE";
            public const string CR8_CITIZEN_OTH = "82BE072C-24EC-4AFF-BBEF-194C1EC280AF";
            public const string CR9_INDG_CMNTY_ADD = "31EE2FB0-1B5D-4A02-AC46-4412541CCAEA";
            public const string CR9_INDG_CMNTY = "37C20D5F-0575-4B6D-A3C2-6687ADBFE3DC";
            public const string C01_EDUCATION = "986DD754-76DB-4E9C-BF6E-44015759DD4A";
            public const string C02_BEEN_IN_FOSTER = "32522520-5A10-404F-90DC-1409F9BCC06B";
            public const string C02_FSTER_HMLS = "7BABE75B-FDB5-424E-B8A8-8BD2FFB42B97";
            public const string C02_FSTER_HMLS_DAYS = "6D4E5A2D-E162-4822-9B86-6305BE37118D";
            public const string C02_CPS_HELPFUL = "5CF61D10-62E0-43B5-BBFC-EBD39321BCD5";
            public const string C03_RACIAL_IDENTITY = "F9501CAB-9A5C-431E-B75B-FBE88D8BEF8E";
            public const string C03_MULTI_SELECT = "C4839CE3-E565-46B1-845E-DEB733F5F136";
            public const string C04_EMERG = "299F4E23-6F04-41A5-B8FC-0D2DBD5465E7";
            public const string C04_HOSP_TIMES = "D8780079-0E4C-4A98-AD80-512ABE6ED532";
            public const string C04_HOSP_DAYS = "13C344BC-858C-46D8-939B-5834D6BB071F";
            public const string C04_POLICE = "DC48BD19-CE85-4754-998D-4537C88FA8A7";
            public const string C04_JAIL_TIMES = "FFCB0C8F-81F9-4404-9BF7-ADF44D28C56E";
            public const string C04_JAIL_DAYS = "815D06C3-EFE6-458C-9065-A5564BC0C284";
            public const string C05_PERM_HOUSING = "457B59AF-F659-49F7-B7F2-ADE6B6753B8A";
            public const string C06_HSNG_PROBLEMS = "B3D54454-9F6C-47E1-9146-AA99EC9FD566";
            public const string C06_MULTI_SELECT = "EB81A678-F1D8-454E-B22E-3B0307AF60E2";
            public const string C07_FIND_HSNG_ADD = "855DB6F7-6F2E-4728-883E-25FF2B0D7A1D";
            /// <summary>
            /// This string is C05_Specify in PitQuestionGUIDs and C06_SPECIFY in
            /// PitQuestionGUIDs2020, so an entry's meaning in one table cannot be inferred from its
            /// name in another.
            /// </summary>
            public const string C07_FIND_HSNG = "E868B0EB-F344-438F-BA6F-E04FD376A990";
            public const string C08_SERVICES_LIST = "3949D033-F37E-46DB-B105-C670528A89F3";
            public const string C08_MULTI_SELECT = "F4E839EE-0702-49FB-A2B3-3B469BD5487A";
            public const string C09_LANGUAGE = "AE1E59A0-4BBA-41D6-BAF9-1170B5E7D540";
            public const string C09_LANGUAGE_OTH = "CB0071F5-4FC8-4EE4-9A4F-77E072CFC70C";
        }
        /// <summary>
        /// Names here use mixed case with descriptive wording. The table adds entries with no
        /// counterpart in Pit2018QuestionGUIDs, such as the Q11 health entries, the Q14 reason
        /// entries and the C02 _YNDD entries.
        /// </summary>
        public static class PitQuestionGUIDs
        {
            /// <summary>
            /// Differs from SQ1_Tonight_Hidden_Homelessness only in the last digit, and
            /// Pit2018QuestionGUIDs.SQ1_TONIGHT holds the hidden homelessness value.
            /// </summary>
            public const string SQ1_Tonight = "AA9C21D3-30CB-4082-A714-5B1FB9D2F707";
            public const string SQ1_Tonight_Hidden_Homelessness = "AA9C21D3-30CB-4082-A714-5B1FB9D2F706";
            public const string SQ2_Have_Place_Hidden_Homelessness = "F800C385-26C0-4C8F-87DC-BB592C9F418B";
            public const string SQ1_Unsure_Location = "258A2DBF-B88C-458D-8B38-1090D74BDB9C";
            public const string Q01_Atleast_One_Night = "2FCDBD5E-444A-455A-A3A3-4B749A6A13E6";
            public const string Q01_Atleast_One_Night_MultiSelect = "DEE475AC-2A9B-432C-8389-DCED6639F0B3";
            public const string CR1_Homeless_Shelter_Past_Year_ADD = "18FD2053-2F4F-4DEC-ACF2-0F5948FF72BC";
            public const string CR1_MultiSelect = "11D1978F-87EE-4E71-8B14-E61505BA8E2A";
            /// <summary>
            /// Lowercase, while PitQuestionGUIDs2020.CR5_OTHER has the same hex digits in
            /// uppercase. Default string equality is case-sensitive, so the two match only with a
            /// case-insensitive comparison or after both are parsed to Guid.
            /// </summary>
            public const string CR1_Other = "312db717-0daf-40d2-8dec-0ae4076b2534";
            public const string Q02_Family_ADD = "CAC049C5-BECE-4F0C-800B-8D8CB639CA53";
            public const string Q02_Family_Members = "589BC8A2-A044-4CE2-AC7D-ED2E423FFD76";
            public const string Q03_Age_ADD = "DE37F489-94A0-4835-A105-01000428CE8E";
            public const string Q03_Age = "47B141A7-C709-4FF0-8FD6-EACD8417BE8A";
            public const string Q04_Homelessness_Over_The_Past_Year_ADD = "51D4D6B0-8B76-499A-85D5-3C2FCE6B11B3";
            public const string Q04_Homelessness_Over_The_Past_Year_Duration = "FDFDF73C-2644-4005-A54B-5E7BBF94C47D";
            public const string Q04_Homelessness_Past_3Yrs_ADD = "079508C2-65CA-4157-95DA-92AA8CDC9B87";
            public const string CR4_Different_Homelessness_Over_The_Past_Year_ADD = "6FBC3314-161E-4D24-87C6-A6D5E4D43862";
            public const string CR4_Different_Homelessness_Over_The_Past_Year_Count = "2C61C21E-44B0-46D2-8B54-26E57A138115";
            public const string Q05_How_Old_First_Time_Homelessness_ADD = "FFF11985-5992-43AC-B9AA-0D5D0ED90130";
            public const string Q05_How_Old_First_Time_Homelessness_Age = "35DEDA28-72FF-4F95-A290-678BDE00F7E4";
            public const string Q06_Immigrant_Refugee = "B8D8464C-5A8B-4D12-BDA5-1D24F7FA4D7C";
            public const string Q06_How_Long_In_Canada_ADD = "14DFFCDB-362D-4921-A797-06E6A85F7B7A";
            public const string Q06_How_Long_In_Canada_Duration = "2AAA0491-D9C4-4FBC-83D0-F1090AD7CBC9";
            public const string CR6_Canadian_Citizen = "53909AFB-C2F3-4459-A630-B41A48B421AE";
            public const string CR6_Canadian_Citizen_Other = "82BE072C-24EC-4AFF-BBEF-194C1EC280AF";
            public const string Q07_Been_Here_ADD = "5B6A8C08-61C4-41F5-8C09-0A6E369D65C7";
            public const string Q07_Been_Here_Duration = "5AD090B9-86AD-4906-8876-813D65A2CC1A";
            public const string Q07_Live_Before_ADD = "C4B8A4B4-3E5D-47BF-B88C-DAF33F28E4CF";
            public const string Q07_Country = "E9AE66F7-E2C7-4375-82A1-D98A8A8C4814";
            public const string Q07_Province = "9A9D7644-AD99-46CB-8D18-B057B9D14959";
            public const string Q07_Community = "381F3039-B391-4FF6-9EE8-21DAA4CE2802";
            public const string CR7_Came_Here = "5C5B3CD4-485B-424B-86FD-15A1ABAA0704";
            public const string CR7_Came_Here_Other = "932B4ECA-A0C1-4B50-9684-3A831FF5B5FE";
            public const string Q08_Indigenous = "E2E900B0-B0B3-4649-B301-DFF16373BDA9";
            public const string CR8_Indigenous_Community_ADD = "31EE2FB0-1B5D-4A02-AC46-4412541CCAEA";
            /// <summary>
            /// Equal to PitQuestionGUIDs2020.CR8_COMMUNITY but not to
            /// Pit2018QuestionGUIDs.CR9_INDG_CMNTY, even though the _ADD entry above does match
            /// Pit2018QuestionGUIDs.CR9_INDG_CMNTY_ADD. One pair matching across tables does not
            /// mean its neighbour matches too.
            /// </summary>
            public const string CR8_Indigenous_Community = "1B4CE307-5DD9-46C0-BF6D-0614C594D089";
            public const string Q08_Racial_Identity = "F9501CAB-9A5C-431E-B75B-FBE88D8BEF8E";
            public const string Q08_Racial_Identity_MultiSelect = "C4839CE3-E565-46B1-845E-DEB733F5F136";
            public const string Q08_Specify = "216AE8CB-3D29-447A-83DC-3FB699B4174C";
            public const string Q09_Veteran = "D6DA2D8C-9B17-4014-84C1-B6C3640514DE";
            public const string Q10_Been_In_Foster = "32522520-5A10-404F-90DC-1409F9BCC06B";
            public const string CR10_Homeless_After_Leaving_Foster = "7BABE75B-FDB5-424E-B8A8-8BD2FFB42B97";
            public const string CR10_Homeless_After_Leaving_Foster_DAYS = "6D4E5A2D-E162-4822-9B86-6305BE37118D";
            public const string CR10_Child_Protection_Services_Helpful = "5CF61D10-62E0-43B5-BBFC-EBD39321BCD5";
            public const string Q11_Health_Challenges_ADD = "D9BD8036-F004-4D5F-886B-3C274B818687";
            public const string Q11_Medical_Condition = "997C2571-4A58-439E-B6E9-416B479AAB15";
            public const string Q11_Physical_Disabilty = "42EC58B8-9EC8-45D6-9CED-2CA947F46349";
            public const string Q11_Intellectual_Disabilty = "0D4F62FE-88AC-4911-992D-132FB1ECCCFC";
            public const string Q11_Brain_Injury = "151EB3F7-28C5-4295-8206-5CFD3A070BB5";
            public const string Q11_Mental_Issue = "F9F6C8C4-B3E4-41AA-A4C5-5040949F0125";
            public const string Q11_Substance_Use = "38DACB3C-9E67-46C4-970C-6EFEC8F1C8F4";
            public const string Q11_Cognitive = "151EB3F7-28C5-4295-8206-5CFD3A070BB5";
            public const string Q12_Gender_Identify = "F81A3F79-7A47-427F-A90A-DE03A27F3818";
            public const string Q12_Gender_Identify_Specify = "48DCDD4C-ECAE-465C-91D9-47CE7BCDC32A";
            public const string Q13_Sexual_Orientation = "4A33CA3A-304F-4B8B-B500-6FFD3C8EC271";
            public const string Q13_Sexual_Orientation_Specify = "6252F569-187E-46EC-BE8C-D2285469BFC8";
            public const string Q14_Lose_House = "B3C26347-2E74-43BA-B008-89D8008FA362";
            /// <summary>
            /// The same string is Q14_HSGFIN_ISSUES in PitQuestionGUIDs2020.
            /// </summary>
            public const string Q14_Lose_House_MUltiSelect = "B45BD1EA-4C77-4B9D-857C-33F5A7189179";
            public const string Q14_Housing_Eviction = "341346EF-DC41-46F1-AF7A-0D441654C4DA";
            public const string Q14_CONFLICT_LAW = "75A43E89-4F30-4958-AF99-030894F820D1";
            public const string Q14_Experienced_Abuse = "52431302-335C-4577-BB2C-8FFE1F70C346";
            public const string Q14_Experienced_Discrimination = "8ABB94CB-1AA9-4B8F-8FAE-41A81476446A";
            public const string Q14_Other_Reason = "536147FF-B812-469A-B24D-1F034835C1CD";
            public const string Q14_Housing_Lost_Recently = "F8FDAA8D-EA02-4672-9C6D-40978D91F843";
            public const string Q14_Housing_Lost_Recently_Duration = "C313D7EB-E575-43E0-86CF-AB07511CD552";
            public const string Q15_Sources_Of_Income = "0680A147-E22F-40FB-851D-79AB70B142EF";
            public const string Q15_Sources_Of_Income_MultiSelect = "9766CA56-AC79-4CFA-BBD1-7840CA586000";
            public const string C01_Highest_Level_Of_Education = "986DD754-76DB-4E9C-BF6E-44015759DD4A";
            /// <summary>
            /// The C02 _YNDD entries have no counterpart in Pit2018QuestionGUIDs. Their values
            /// reappear in PitQuestionGUIDs2020 as the C03_PAST12 entries, while the NumberOfTimes
            /// and Days entries match the 2018 C04 values.
            /// </summary>
            public const string C02_EmergencyRoom_PastYear_YNDD = "4C77D27F-6EEC-4361-B255-BEDD25499C49";
            public const string C02_EmergencyRoom_PastYear_NumberOfTimes = "299F4E23-6F04-41A5-B8FC-0D2DBD5465E7";
            public const string C02_Hospitalized_PastYear_YNDD = "267FDA4E-BE2E-4503-868D-942FC7C7FE70";
            public const string C02_Hospitalized_PastYear_NumberOfTimes = "D8780079-0E4C-4A98-AD80-512ABE6ED532";
            public const string C02_Hospitalized_PastYear_Days = "13C344BC-858C-46D8-939B-5834D6BB071F";
            public const string C02_Police_PastYear_YNDD = "CD6D9633-CEB9-498E-8079-2A6028D95A76";
            public const string C02_Police_PastYear_NumberOfTimes = "DC48BD19-CE85-4754-998D-4537C88FA8A7";
            public const string C02_Prison_PastYear_YNDD = "8DE1D55C-5923-4BB0-9F9D-BCB8C9131ADD";
            public const string C02_Prison_PastYear_NumberOfTimes = "FFCB0C8F-81F9-4404-9BF7-ADF44D28C56E";
            public const string C02_Prison_PastYear_DAYS = "815D06C3-EFE6-458C-9065-A5564BC0C284";
            public const string C03_Permanent_Housing = "457B59AF-F659-49F7-B7F2-ADE6B6753B8A";
            public const string C04_Challenges_Find_Housing = "B3D54454-9F6C-47E1-9146-AA99EC9FD566";
            public const string C04_Challenges_Find_Housing_MultiSelect = "EB81A678-F1D8-454E-B22E-3B0307AF60E2";
            public const string C05_LANGUAGE_Express_Yourself = "AE1E59A0-4BBA-41D6-BAF9-1170B5E7D540";
            public const string C05_Specify = "E868B0EB-F344-438F-BA6F-E04FD376A990";
            public const string C06_Services_List = "3949D033-F37E-46DB-B105-C670528A89F3";
            public const string C06_Services_List_MultiSelect = "F4E839EE-0702-49FB-A2B3-3B469BD5487A";

        }
        /// <summary>
        /// Grouped under section comments, but the order within and across groups does not follow
        /// the question numbers: the CR entries come after Q15, and Q07_BEEN_HERE_ADD follows
        /// Q07_COMMUNITY. Search the whole table when looking for a value.
        /// </summary>
        public static class PitQuestionGUIDs2020
        {
            /// <summary>
            /// Listed before SQ1_TONIGHT, which differs from it only in the last digit. The same
            /// pair of values appears in PitQuestionGUIDs.
            /// </summary>
            public const string SQ1_TONIGHT_HIDDENHOMELESSNESS = "AA9C21D3-30CB-4082-A714-5B1FB9D2F706";
            public const string SQ1_TONIGHT = "AA9C21D3-30CB-4082-A714-5B1FB9D2F707";
            public const string SQ1_UNSURE_LOC = "258A2DBF-B88C-458D-8B38-1090D74BDB9C";
            public const string SQ2_HAVEPLACE_HH = "F800C385-26C0-4C8F-87DC-BB592C9F418B";
            //FAMILY INFOMATION
            public const string Q01_FAMILY_ADD = "CAC049C5-BECE-4F0C-800B-8D8CB639CA53";
            public const string Q01_FAM_MEMBERS = "589BC8A2-A044-4CE2-AC7D-ED2E423FFD76";

            //AGE, GENDER, SEXUAL ORIENTATION & INDIGENOUS STATUS 
            public const string Q02_AGE_ADD = "DE37F489-94A0-4835-A105-01000428CE8E";
            public const string Q02_Age = "47B141A7-C709-4FF0-8FD6-EACD8417BE8A";

            public const string Q03_HMLS_AGE_ADD = "FFF11985-5992-43AC-B9AA-0D5D0ED90130";
            public const string Q03_HMLS_AGE = "35DEDA28-72FF-4F95-A290-678BDE00F7E4";

            //HOUSING HISTORY
            public const string Q04_HMLS_DAYS_ADD = "51D4D6B0-8B76-499A-85D5-3C2FCE6B11B3";
            public const string Q04_HMLS_DAYS = "FDFDF73C-2644-4005-A54B-5E7BBF94C47D";

            public const string Q05_EMERG_SHELT = "0C8083EE-12A2-4BF1-8773-EAB371A6A086";

            public const string Q06_IMGRNT_REFUGEE = "B8D8464C-5A8B-4D12-BDA5-1D24F7FA4D7C";
            public const string Q06_IN_CNADA_ADD = "14DFFCDB-362D-4921-A797-06E6A85F7B7A";
            public const string Q06_IN_CNADA_DAYS = "2AAA0491-D9C4-4FBC-83D0-F1090AD7CBC9";

            //RESIDENCY
            public const string Q07_BEEN_HERE_DAYS = "5AD090B9-86AD-4906-8876-813D65A2CC1A";

            public const string Q07_COUNTRY = "E9AE66F7-E2C7-4375-82A1-D98A8A8C4814";
            public const string Q07_PROVINCE = "9A9D7644-AD99-46CB-8D18-B057B9D14959";
            public const string Q07_COMMUNITY = "381F3039-B391-4FF6-9EE8-21DAA4CE2802";
            public const string Q07_BEEN_HERE_ADD = "5B6A8C08-61C4-41F5-8C09-0A6E369D65C7";
            public const string Q07_LIVE_BFORE_ADD = "C4B8A4B4-3E5D-47BF-B88C-DAF33F28E4CF";

            //INDIGENOUS STATUS
            public const string Q08_INDIGENOUS = "E2E900B0-B0B3-4649-B301-DFF16373BDA9";

            //RACIAL IDENTITY
            public const string Q08_RACIAL_IDENTITY = "F9501CAB-9A5C-431E-B75B-FBE88D8BEF8E";
            public const string Q08_MULTI_SELECT = "C4839CE3-E565-46B1-845E-DEB733F5F136";
            public const string Q08_SPECIFY = "216AE8CB-3D29-447A-83DC-3FB699B4174C";

            public const string Q09_VETERAN = "D6DA2D8C-9B17-4014-84C1-B6C3640514DE";

            //BEEN IN FOSTER CARE
            public const string Q10_BEEN_IN_FOSTER = "32522520-5A10-404F-90DC-1409F9BCC06B";

            //Health and Well-being
            public const string Q11_HEALTH_CHALLENGE = "D9BD8036-F004-4D5F-886B-3C274B818687";
            public const string Q11_MEDICAL_COND = "997C2571-4A58-439E-B6E9-416B479AAB15";
            public const string Q11_PHYSICAL_DISABILTY = "42EC58B8-9EC8-45D6-9CED-2CA947F46349";
            public const string Q11_INTELLECTUAL_DISABILTY = "0D4F62FE-88AC-4911-992D-132FB1ECCCFC";
            public const string Q11_MENTAL_ISSUE = "F9F6C8C4-B3E4-41AA-A4C5-5040949F0125";
            public const string Q11_SUBSTANCE_USE = "38DACB3C-9E67-46C4-970C-6EFEC8F1C8F4";
            public const string Q11_COGNITIVE = "151EB3F7-28C5-4295-8206-5CFD3A070BB5";

            //Gender and Sexual Expression
            public const string Q12_GENDER = "F81A3F79-7A47-427F-A90A-DE03A27F3818";
            public const string Q12_GENDER_OTH = "48DCDD4C-ECAE-465C-91D9-47CE7BCDC32A";
            public const string Q13_SEX_ORENT_OTH = "6252F569-187E-46EC-BE8C-D2285469BFC8";
            public const string Q13_SEX_ORENT = "4A33CA3A-304F-4B8B-B500-6FFD3C8EC271";

            //LOSS OF HOUSING
            public const string Q14_HOUSE_LOSS = "B3C26347-2E74-43BA-B008-89D8008FA362";
            public const string Q14_HSGFIN_ISSUES = "B45BD1EA-4C77-4B9D-857C-33F5A7189179";
            /// <summary>
            /// Has no counterpart in the other two question tables.
            /// </summary>
            public const string Q14_COVID_LOSS = "DF49C200-2852-4114-BF34-034B32BD0D70";
            public const string Q14_INTERPERFAM_ISSUES = "14EFF162-216D-4687-BCCD-7895DBF31644";
            public const string Q14_HEALTH_CORRECT = "E1104F13-6789-42C8-9B05-9B6B6805D32B";
            public const string Q14_HSH_LOST = "F8FDAA8D-EA02-4672-9C6D-40978D91F843";
            public const string Q14_CONFLICT_LAW = "75A43E89-4F30-4958-AF99-030894F820D1";
            public const string Q14_EXP_ABUSE = "52431302-335C-4577-BB2C-8FFE1F70C346";

            public const string Q14_OTHER_RSN = "536147FF-B812-469A-B24D-1F034835C1CD";
            public const string Q14_DURATION = "C313D7EB-E575-43E0-86CF-AB07511CD552";

            //INCOME
            public const string Q15_SPECIFY = "958DDD25-2038-429A-9934-74CAE3B0348E";
            /// <summary>
            /// The same value is Q14_INCOME in Pit2018QuestionGUIDs and Q15_Sources_Of_Income in
            /// PitQuestionGUIDs, so only the question number changes between tables.
            /// </summary>
            public const string Q15_INCOME = "0680A147-E22F-40FB-851D-79AB70B142EF";
            public const string Q15_MULTI_SELECT = "9766CA56-AC79-4CFA-BBD1-7840CA586000";

            public const string CR4_HLMS_CNT_ADD = "6FBC3314-161E-4D24-87C6-A6D5E4D43862";
            public const string CR4_HLMS_CNT = "2C61C21E-44B0-46D2-8B54-26E57A138115";

            public const string CR5_EMERG_SHELT_RSN = "18FD2053-2F4F-4DEC-ACF2-0F5948FF72BC";
            public const string CR5_MULTI_SELECT = "11D1978F-87EE-4E71-8B14-E61505BA8E2A";
            /// <summary>
            /// Uppercase form of PitQuestionGUIDs.CR1_Other.
            /// </summary>
            public const string CR5_OTHER = "312DB717-0DAF-40D2-8DEC-0AE4076B2534";

            public const string CR6_CITIZEN_OTH = "82BE072C-24EC-4AFF-BBEF-194C1EC280AF";
            public const string CR6_CITIZEN = "53909AFB-C2F3-4459-A630-B41A48B421AE";

            public const string CR7_CAME_HERE = "5C5B3CD4-485B-424B-86FD-15A1ABAA0704";
            public const string CR7_CAME_HERE_OTH = "932B4ECA-A0C1-4B50-9684-3A831FF5B5FE";

            /// <summary>
            /// Listed before its _ADD entry, reversing the order used by the other entries in this
            /// table.
            /// </summary>
            public const string CR8_COMMUNITY = "1B4CE307-5DD9-46C0-BF6D-0614C594D089";
            public const string CR8_INDG_CMNTY_ADD = "31EE2FB0-1B5D-4A02-AC46-4412541CCAEA";

            public const string CR10_FSTER_HMLS = "7BABE75B-FDB5-424E-B8A8-8BD2FFB42B97";
            public const string CR10_CPS_HELPFUL = "5CF61D10-62E0-43B5-BBFC-EBD39321BCD5";
            public const string CR10_FSTER_HMLS_DAYS = "6D4E5A2D-E162-4822-9B86-6305BE37118D";

            public const string C01_EDUCATION = "986DD754-76DB-4E9C-BF6E-44015759DD4A";

            public const string C03_EMERG = "299F4E23-6F04-41A5-B8FC-0D2DBD5465E7";
            public const string C03_HOSP_TIMES = "D8780079-0E4C-4A98-AD80-512ABE6ED532";
            public const string C03_HOSP_DAYS = "13C344BC-858C-46D8-939B-5834D6BB071F";
            public const string C03_POLICE = "DC48BD19-CE85-4754-998D-4537C88FA8A7";
            public const string C03_JAIL_TIMES = "FFCB0C8F-81F9-4404-9BF7-ADF44D28C56E";
            public const string C03_JAIL_DAYS = "815D06C3-EFE6-458C-9065-A5564BC0C284";

            /// <summary>
            /// These four values equal the C02 _YNDD entries in PitQuestionGUIDs, while the C03
            /// entries above them carry the count and day values shared with
            /// Pit2018QuestionGUIDs.C04.
            /// </summary>
            public const string C03_PAST12EMERG = "4C77D27F-6EEC-4361-B255-BEDD25499C49";
            public const string C03_PAST12HOSPITALIZED = "267FDA4E-BE2E-4503-868D-942FC7C7FE70";
            public const string C03_PAST12POLICE = "CD6D9633-CEB9-498E-8079-2A6028D95A76";
            public const string C03_PAST12JAIL_TIMES = "8DE1D55C-5923-4BB0-9F9D-BCB8C9131ADD";

            public const string C04_PERM_HOUSING = "457B59AF-F659-49F7-B7F2-ADE6B6753B8A";

            public const string C05_HSNG_PROBLEMS = "B3D54454-9F6C-47E1-9146-AA99EC9FD566";
            public const string C05_MULTI_SELECT = "EB81A678-F1D8-454E-B22E-3B0307AF60E2";

            public const string C06_LANGUAGE = "AE1E59A0-4BBA-41D6-BAF9-1170B5E7D540";
            public const string C06_SPECIFY = "E868B0EB-F344-438F-BA6F-E04FD376A990";

            public const string C07_SERVICES_LIST = "3949D033-F37E-46DB-B105-C670528A89F3";
            public const string C07_MULTI_SELECT = "F4E839EE-0702-49FB-A2B3-3B469BD5487A";

        }

        /// <summary>
        /// Same hex digits as SupervisorGuid, but lowercase and without braces. A plain string
        /// comparison between the two fails, while Guid.Parse gives equal values for both.
        /// </summary>
        public const string SupervisorRoleGUID = "9c2cbc09-3381-42dc-9afa-ee607cd8bd50";


        /// <summary>
        /// Each value is a key name equal to its own text, not a setting. The actual host, sender
        /// and paging numbers must come from wherever these keys are looked up.
        /// </summary>
        public const string cSmtpHost = "SmtpHost";
        public const string cSmtpFrom = "SmtpFrom";
        public const string cSmtpFromName = "SmtpFromName";
        public const string cAppDefaultSelectedRowIndex = "DefaultSelectedRowIndex";
        public const string cAppMaximumRowsOnPage = "MaximumRowsOnPage";
        public const string cAppMaximumRowsInList = "MaximumRowsInList";
        public const string cAppAllowClientsInPeopleSearch = "AllowClientsInPeopleSearch";


        /// <summary>
        /// Like the keys above, this holds the name under which the map key is stored, not the key
        /// itself.
        /// </summary>
        public const string cMapBingKey = "MapBingKey";
    }
}
