-- Stand-in for SQL Server's GETDATE(), which the program's INSERTs call: MariaDB has no such
-- function, so it gets a stored one with the server's clock.
CREATE FUNCTION GETDATE() RETURNS DATETIME NOT DETERMINISTIC NO SQL RETURN NOW();
