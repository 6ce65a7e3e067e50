DROP TABLE IF EXISTS tooltips CASCADE;
CREATE TABLE tooltips (controlName text, tooltipData text);
INSERT INTO tooltips VALUES ('txtName', 'Enter your full name'), ('txtEmail', 'Enter your email address');
CREATE FUNCTION spGetTooltipData(text) RETURNS SETOF tooltips
    AS 'SELECT * FROM tooltips WHERE controlName = $1' LANGUAGE sql;
