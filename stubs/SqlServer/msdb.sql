-- Seed of the SQL Server stand-in: master's list of databases and msdb's backup history,
-- under SQL Server's names. Dates are relative to now, in local time, as SQL Server keeps them.
create table sysdatabases (name nvarchar(128) not null);
create table backupset (database_name nvarchar(128), backup_start_date datetime, type char(1));

insert into sysdatabases (name) values
    ('master'), ('model'), ('msdb'), ('tempdb'), ('distribution'),
    ('Sales'), ('Inventory'), ('Archive');

insert into backupset (database_name, backup_start_date, type) values
    ('master', datetime('now', 'localtime', '-1 days'), 'D'),
    ('model', datetime('now', 'localtime', '-30 days'), 'D'),
    ('msdb', datetime('now', 'localtime', '-1 days'), 'D'),
    -- Sales: full, log, then differential
    ('Sales', datetime('now', 'localtime', '-10 days'), 'D'),
    ('Sales', datetime('now', 'localtime', '-5 days'), 'L'),
    ('Sales', datetime('now', 'localtime', '-1 days'), 'I'),
    -- Inventory: its latest backup is a log
    ('Inventory', datetime('now', 'localtime', '-3 days'), 'D'),
    ('Inventory', datetime('now', 'localtime', '-6 hours'), 'L');
    -- Archive: never backed up
