-- TalvaroLocalDb in MariaDB's dialect, standing in for the SQL Server database. scripts/start.sh
-- loads the files of this folder in name order into a fresh TalvaroLocalDb; the tables, seed
-- data and stored procedures of each area come in files after this one.

-- T-SQL functions that the code's inline SQL calls, under the same names and arguments.
DELIMITER //
CREATE FUNCTION GETDATE() RETURNS DATETIME NOT DETERMINISTIC RETURN NOW() //
CREATE FUNCTION LEN(s LONGTEXT) RETURNS INT DETERMINISTIC RETURN CHAR_LENGTH(RTRIM(s)) //
CREATE FUNCTION CHARINDEX(find LONGTEXT, s LONGTEXT) RETURNS INT DETERMINISTIC RETURN LOCATE(find, s) //
DELIMITER ;
