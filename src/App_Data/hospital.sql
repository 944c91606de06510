-- The site's database, as far as sucess_outdoor.aspx uses it (SQL Server, T-SQL).
CREATE TABLE administrator (hid int PRIMARY KEY, currency varchar(50));
GO
CREATE TABLE patientoutd (pid int PRIMARY KEY, hid int, odid int, status int);
GO
CREATE TABLE doctorfees (odid int, hid int, docfees float);
GO
-- a payment that is not yet in an account: booking's hospital, booking (pid), date
CREATE TABLE pay_trouble_see (hid int, payment_cause varchar(50), pay_date varchar(50));
GO
CREATE TABLE DIRECT_account (hid int, currency varchar(50), balance float);
GO
CREATE TABLE main_account (hid int, currency varchar(50), balance float);
GO
-- credit a payment made directly to the hospital; returns 0 when the hospital has no account in that currency
CREATE PROCEDURE HOS_insert_into_DIRECT_account_paypal @brate float, @hid int, @currency varchar(50)
AS
UPDATE DIRECT_account SET balance = balance + @brate WHERE hid = @hid AND currency = @currency;
RETURN @@ROWCOUNT;
GO
-- credit a payment made to the site's main account
CREATE PROCEDURE HOS_insert_into_main_account_paypal @brate float, @hid int, @currency varchar(50)
AS
UPDATE main_account SET balance = balance + @brate WHERE hid = @hid AND currency = @currency;
RETURN @@ROWCOUNT;
GO
