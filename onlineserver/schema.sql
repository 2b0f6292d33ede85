-- Database of onlineserver (clasmain, clasexam) for MariaDB / MySQL.
-- Load as the server's admin: mariadb < schema.sql
-- The given SQL fills the auto-increment ids with 'NULL', which the server takes only
-- outside strict mode; load this file again after each start of the server.
SET GLOBAL sql_mode = 'NO_ENGINE_SUBSTITUTION';

CREATE DATABASE IF NOT EXISTS onlineexam;
CREATE USER IF NOT EXISTS 'onlineexam'@'localhost' IDENTIFIED BY 'onlineexam-local';
GRANT ALL PRIVILEGES ON onlineexam.* TO 'onlineexam'@'localhost';

USE onlineexam;

-- security keys that clasmain accepts
CREATE TABLE IF NOT EXISTS seckeval (PostBy VARCHAR(50), KeyID VARCHAR(255));

-- candidates booked for an exam: Attend 'ab' before login, 'P' after
CREATE TABLE IF NOT EXISTS tbl_examq (StudentID VARCHAR(50), ExamID VARCHAR(50), Attend VARCHAR(5));

-- registered client MAC addresses, their centre admins and centres
CREATE TABLE IF NOT EXISTS macreg (macaddress VARCHAR(50), status VARCHAR(20), postby VARCHAR(50));
CREATE TABLE IF NOT EXISTS centreadmin (username VARCHAR(50), centreid VARCHAR(50));
CREATE TABLE IF NOT EXISTS centre (cetreid VARCHAR(50), centername VARCHAR(100));

CREATE TABLE IF NOT EXISTS settings (settingid INT AUTO_INCREMENT PRIMARY KEY, property VARCHAR(50), value VARCHAR(255));
CREATE TABLE IF NOT EXISTS sysmsg (msgid INT AUTO_INCREMENT PRIMARY KEY, message VARCHAR(255));

-- blocked MAC addresses and candidates
CREATE TABLE IF NOT EXISTS macmng (MacAddress VARCHAR(50), status VARCHAR(20));
CREATE TABLE IF NOT EXISTS candidatemng (edhatnum VARCHAR(50), status VARCHAR(20));

-- login history, one row a login (clasexam.logedinhistory)
CREATE TABLE IF NOT EXISTS history (historyid VARCHAR(100), edhatnum VARCHAR(50), couid VARCHAR(50), unitid VARCHAR(50),
    logdate DATE, logtime TIME, macaddress VARCHAR(50), logtype VARCHAR(20), paper VARCHAR(100));

-- marks (clasexam.mainresult, examhistory, numattempt)
CREATE TABLE IF NOT EXISTS tbl_results (ResultID INT AUTO_INCREMENT PRIMARY KEY, StudentNo VARCHAR(50), CourseCode VARCHAR(50),
    ModuleCode VARCHAR(50), Assignment INT, Exam INT, Grade VARCHAR(5), Total INT, semi INT);
CREATE TABLE IF NOT EXISTS exhistory (exhistoryid INT AUTO_INCREMENT PRIMARY KEY, historyid VARCHAR(100), finishdate DATE,
    finishtime TIME, mark INT, status VARCHAR(20));
CREATE TABLE IF NOT EXISTS tbl_exstats (statid INT AUTO_INCREMENT PRIMARY KEY, ModuleID VARCHAR(50), StudentID VARCHAR(50),
    examdate DATE, examtime TIME, mark INT);

-- candidates, programmes, units (column 4 of a unit is the semester that mainresult records) and institutes
CREATE TABLE IF NOT EXISTS tbl_student (LorviFenNo VARCHAR(50));
CREATE TABLE IF NOT EXISTS tbl_course (CourseIndex VARCHAR(50));
CREATE TABLE IF NOT EXISTS tbl_module (SerialOrder VARCHAR(50), ModuleIndex VARCHAR(50), CourseNo VARCHAR(50),
    ModuleName VARCHAR(100), Semester INT);
CREATE TABLE IF NOT EXISTS tbl_company (CompanyRegID VARCHAR(50));

-- exam papers of a unit, exam supervisors, candidates' photos
CREATE TABLE IF NOT EXISTS paper (paperid VARCHAR(100), moduleid VARCHAR(50), status VARCHAR(20));
CREATE TABLE IF NOT EXISTS examsuppervsn (exasuprcode VARCHAR(50), pwd VARCHAR(50), InsID VARCHAR(50), status VARCHAR(20));
CREATE TABLE IF NOT EXISTS photo (photoid INT AUTO_INCREMENT PRIMARY KEY, edhatnum VARCHAR(50), path VARCHAR(255));
