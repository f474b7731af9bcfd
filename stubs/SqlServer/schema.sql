-- Part of the SQL Server stand-in (sqlserver.py): the tables of the FlexReport database that the
-- Sampling service's pass reads and writes, with the columns that PelbeRix/src/Service1.cs
-- names. The types are SQL Server's; the stand-in reports them to the client.
create table tblAppName (appId int, AppName nvarchar(100));
create table tblServerNames (serverID int, serverName nvarchar(100));
create table tblUserDetails (UserID int, UserName nvarchar(100));
create table tblHostDetails (HostID int, HostName nvarchar(100));
create table tblUserDetailedLog (ID int, ServerName nvarchar(100), UserName nvarchar(100), UserHost nvarchar(100), AppName nvarchar(100),
    CheckedOutDate datetime, DateField datetime, lingerDate datetime, LicHandle int, Licenses int);
create table tblUserDetailedLogPrev (ServerName nvarchar(100), UserName nvarchar(100), UserHost nvarchar(100), AppName nvarchar(100),
    CheckedOutDate datetime, DateField datetime, lingerDate datetime, LicHandle int, Licenses int);
create table UserDetailedLogTemp (ServerName nvarchar(100), UserName nvarchar(100), UserHost nvarchar(100), AppName nvarchar(100),
    DateField datetime, LingerValue int, Licenses int, ID int);
-- SQL Server's catalogue as the Service Configurator (JalroLio) reads it: the databases (the
-- system ones at dbid 1-4, then this one under the name PelbeRix/App.config gives it), the user
-- tables (names compared without regard to case) and the login's rights on the database, which
-- fn_my_permissions(NULL, 'DATABASE') reads.
create view sysdatabases (dbid, name) as values (1, 'master'), (2, 'tempdb'), (3, 'model'), (4, 'msdb'), (5, 'FENROTORFlexReport');
create table fn_my_permissions (entity_name nvarchar(128), subentity_name nvarchar(128), permission_name nvarchar(128));
insert into fn_my_permissions values ('database', '', 'SELECT'), ('database', '', 'INSERT'), ('database', '', 'UPDATE'), ('database', '', 'DELETE');
create view sysobjects as select name collate nocase as name, 'U' collate nocase as xtype from sqlite_master
    where type = 'table' and name <> 'fn_my_permissions';
