-- Part of the SQL Server stand-in (stubs/SqlServer): the SQL Server built-ins that PostgreSQL lacks
-- and the program's T-SQL uses. Loaded before db/schema.sql.
CREATE SCHEMA IF NOT EXISTS dbo;

CREATE OR REPLACE FUNCTION ISNULL(anycompatible, anycompatible) RETURNS anycompatible
    LANGUAGE sql IMMUTABLE AS 'SELECT COALESCE($1, $2)';
