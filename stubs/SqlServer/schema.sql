-- Part of the SQL Server stand-in (sqlserver.py): the tables of the FlexReport database that the
-- Sampling service's pass reads and writes, with the columns that 002_PelbeRix/src/Service1.cs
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
