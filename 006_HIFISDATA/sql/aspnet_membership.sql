-- Stands in for the membership part of ASP.NET's aspnet_regsql (SQL Server): the aspnet_* tables that the program's EF model does not hold, for stubs/Npgsql.Membership.
-- Run after the model's tables exist: aspnet_users and aspnet_roles come from the EF model (HIFIS.DATA).
-- Passwords are kept hashed: password = base64(sha256(salt bytes || UTF-8 bytes of the password)), passwordsalt = base64 of
-- 16 random bytes, passwordformat = 1. A seed row can compute it in SQL, e.g. for salt 'c2FsdHNhbHRzYWx0c2FsdA==':
--   encode(sha256(decode('c2FsdHNhbHRzYWx0c2FsdA==', 'base64') || convert_to('the password', 'UTF8')), 'base64')
-- Dates are in UTC; '1754-01-01' stands for "never" in the NOT NULL date columns, as in the original.

CREATE TABLE IF NOT EXISTS aspnet_applications (
    applicationname        varchar(256) NOT NULL,
    loweredapplicationname varchar(256) NOT NULL,
    applicationid          uuid         NOT NULL PRIMARY KEY,
    description            varchar(256) NULL,
    CONSTRAINT aspnet_applications_loweredapplicationname_key UNIQUE (loweredapplicationname)
);

CREATE TABLE IF NOT EXISTS aspnet_membership (
    applicationid                          uuid         NOT NULL REFERENCES aspnet_applications (applicationid),
    userid                                 uuid         NOT NULL PRIMARY KEY REFERENCES aspnet_users (userid),
    password                               varchar(128) NOT NULL,
    passwordformat                         integer      NOT NULL DEFAULT 0,
    passwordsalt                           varchar(128) NOT NULL,
    mobilepin                              varchar(16)  NULL,
    email                                  varchar(256) NULL,
    loweredemail                           varchar(256) NULL,
    passwordquestion                       varchar(256) NULL,
    passwordanswer                         varchar(128) NULL,
    isapproved                             boolean      NOT NULL,
    islockedout                            boolean      NOT NULL,
    createdate                             timestamp    NOT NULL,
    lastlogindate                          timestamp    NOT NULL,
    lastpasswordchangeddate                timestamp    NOT NULL,
    lastlockoutdate                        timestamp    NOT NULL,
    failedpasswordattemptcount             integer      NOT NULL,
    failedpasswordattemptwindowstart       timestamp    NOT NULL,
    failedpasswordanswerattemptcount       integer      NOT NULL,
    failedpasswordanswerattemptwindowstart timestamp    NOT NULL,
    comment                                text         NULL
);
CREATE INDEX IF NOT EXISTS aspnet_membership_index ON aspnet_membership (applicationid, loweredemail);

CREATE TABLE IF NOT EXISTS aspnet_usersinroles (
    userid uuid NOT NULL REFERENCES aspnet_users (userid),
    roleid uuid NOT NULL REFERENCES aspnet_roles (roleid),
    PRIMARY KEY (userid, roleid)
);
CREATE INDEX IF NOT EXISTS aspnet_usersinroles_index ON aspnet_usersinroles (roleid);

-- The standard layout's unique indexes on the two tables that the model creates: one user or role of a name per application.
CREATE UNIQUE INDEX IF NOT EXISTS aspnet_users_index ON aspnet_users (applicationid, loweredusername);
CREATE UNIQUE INDEX IF NOT EXISTS aspnet_roles_index ON aspnet_roles (applicationid, loweredrolename);
