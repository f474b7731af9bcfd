-- Part of the SQL Server stand-in (sqlserver.py): a small usage log of checkouts (CheckedOutDate)
-- and check-ins (DateField) on 2026-12-08, for a pass with PrecisionMinute 15.
insert into tblAppName values (1, 'CAD_DESIGN'), (2, 'SIM_SOLVER');
insert into tblServerNames values (1, 'LICSRV01'), (2, 'LICSRV02');
insert into tblUserDetails values (1, 'alice'), (2, 'bob'), (3, 'carol'), (4, 'dave');
insert into tblHostDetails values (1, 'WS-ALICE'), (2, 'WS-BOB'), (3, 'WS-CAROL'), (4, 'WS-DAVE');
-- alice checks out off the grid (10:47:12) and in at 11:20:40; bob's Licenses is NULL;
-- carol's licence lingers after her check-in.
insert into tblUserDetailedLog values
    (1, 'LICSRV01', 'alice', 'WS-ALICE', 'CAD_DESIGN', '2026-12-08 10:47:12', '2026-12-08 11:20:40', NULL, 101, 1),
    (2, 'LICSRV01', 'bob', 'WS-BOB', 'SIM_SOLVER', '2026-12-08 09:00:00', '2026-12-08 10:00:00', NULL, 102, NULL),
    (3, 'LICSRV02', 'carol', 'WS-CAROL', 'CAD_DESIGN', '2026-12-08 13:05:30', '2026-12-08 13:35:00', '2026-12-08 13:50:00', 103, 2);
-- dave's checkout from the previous log, over midnight.
insert into tblUserDetailedLogPrev values
    ('LICSRV02', 'dave', 'WS-DAVE', 'SIM_SOLVER', '2026-12-07 23:50:00', '2026-12-08 00:20:00', NULL, 104, 1);
