-- PostgreSQL schema of the employee-assessment module (PostgreSQL standing in for SQL Server).
-- The module's SQL is T-SQL; the functions fGetFda/fGetDistrict and the text "+" operator below
-- let PostgreSQL run it as it is. Identifiers are unquoted, so they match the code's spelling.

-- Trees of units (food and drug administrations) and administrative districts.
CREATE TABLE Fda (
    FdaID serial PRIMARY KEY,
    ParentID integer,
    Code text,
    Name text,
    FullPath text,
    Flag integer,
    Sequence integer
);

CREATE TABLE District (
    DistrictID serial PRIMARY KEY,
    ParentID integer,
    Code text,
    Name text,
    FullPath text,
    Flag integer
);

CREATE TABLE EmployeeType (
    EmployeeTypeID serial PRIMARY KEY,
    Name text,
    Flag integer,
    Sequence integer
);

CREATE TABLE Employee (
    EmployeeID serial PRIMARY KEY,
    Code text,
    Name text,
    Sex text,
    Post text,
    Unit text,
    AssociationArea text,
    Telephone text,
    Cellphone text,
    FdaID integer,
    DistrictID integer,
    EmployeeTypeID integer,
    WbCode text,
    PyCode text,
    CardID text,
    AppointmentDate date,
    CulturalLevel text,
    Political text,
    Flag integer
);

CREATE TABLE EmployeeExamType (
    EmployeeExamTypeID serial PRIMARY KEY,
    Name text,
    EmployeeTypeID integer,
    Sequence integer
);

CREATE TABLE EmployeeExamProject (
    EmployeeExamProjectID serial PRIMARY KEY,
    Name text,
    EmployeeTypeID integer,
    Sequence integer
);

CREATE TABLE EmployeeExamContent (
    EmployeeExamContentID serial PRIMARY KEY,
    EmployeeExamProjectID integer,
    Code text,
    Name text,
    DeductionPoints real,
    BonusPoints real,
    Fix integer,
    Flag integer,
    Sequence integer,
    EmployeeTypeID integer
);

CREATE TABLE EmployeeExamRecord (
    EmployeeExamRecordID serial PRIMARY KEY,
    EmployeeID integer,
    Year integer,
    EmployeeTypeID integer,
    BasePoints real,
    DeductionPoints real,
    BonusPoints real,
    FinalPoints real
);

-- No cascade: deleting a record that still has details fails.
CREATE TABLE EmployeeExamRecordDetails (
    EmployeeExamRecordDetailsID serial PRIMARY KEY,
    EmployeeExamRecordID integer REFERENCES EmployeeExamRecord (EmployeeExamRecordID),
    EmployeeExamContentID integer,
    EmployeeExamTypeID integer,
    DeductionPoints real,
    BonusPoints real,
    ExamDepartment text,
    ExamPerson text,
    ExamDate date,
    Memo text,
    EmployeeExamRecordBatchID integer
);

CREATE TABLE EmployeeExamRecordBatch (
    EmployeeExamRecordBatchID serial PRIMARY KEY,
    FdaID integer,
    Year integer,
    EmployeeExamTypeID integer,
    ExamDepartment text,
    ExamPerson text,
    ExamDate date,
    EmployeeTypeID integer
);

CREATE TABLE WorkDevelop (
    WorkDevelopID serial PRIMARY KEY,
    EmployeeID integer,
    EmployeeTypeID integer,
    DevelopDate date,
    Explain text,
    Memo text
);

-- The unit with the given ID and every unit below it (UNION stops at cycles).
CREATE FUNCTION fGetFda(integer)
RETURNS TABLE (FdaID integer, Code text, Name text, FullPath text)
LANGUAGE sql STABLE AS $$
    WITH RECURSIVE t AS (
        SELECT f.FdaID, f.Code, f.Name, f.FullPath FROM Fda f WHERE f.FdaID = $1
        UNION
        SELECT c.FdaID, c.Code, c.Name, c.FullPath FROM Fda c INNER JOIN t ON c.ParentID = t.FdaID
    )
    SELECT t.FdaID, t.Code, t.Name, t.FullPath FROM t
$$;

-- The district with the given ID and every district below it.
CREATE FUNCTION fGetDistrict(integer)
RETURNS TABLE (DistrictID integer, Code text, Name text, FullPath text)
LANGUAGE sql STABLE AS $$
    WITH RECURSIVE t AS (
        SELECT d.DistrictID, d.Code, d.Name, d.FullPath FROM District d WHERE d.DistrictID = $1
        UNION
        SELECT c.DistrictID, c.Code, c.Name, c.FullPath FROM District c INNER JOIN t ON c.ParentID = t.DistrictID
    )
    SELECT t.DistrictID, t.Code, t.Name, t.FullPath FROM t
$$;

-- T-SQL joins strings with "+": text + text is concatenation.
CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat);

-- Reference rows: the two employee types the commands hard-code, and the signed-in user's
-- root unit and root district.
INSERT INTO EmployeeType (EmployeeTypeID, Name, Flag, Sequence) VALUES (1, '信息员', 1, 1), (2, '协管员', 1, 2);
INSERT INTO Fda (FdaID, ParentID, Code, Name, FullPath, Flag, Sequence) VALUES (1, 0, '01', '市药监局', '市药监局', 1, 1);
INSERT INTO District (DistrictID, ParentID, Code, Name, FullPath, Flag) VALUES (1, 0, '01', '本市', '本市', 1);

SELECT setval(pg_get_serial_sequence('employeetype', 'employeetypeid'), (SELECT max(EmployeeTypeID) FROM EmployeeType));
SELECT setval(pg_get_serial_sequence('fda', 'fdaid'), (SELECT max(FdaID) FROM Fda));
SELECT setval(pg_get_serial_sequence('district', 'districtid'), (SELECT max(DistrictID) FROM District));
