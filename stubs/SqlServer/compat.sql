-- Part of the stand-in for SQL Server (stubs/SqlServer), not SQL Server: the T-SQL functions and operators
-- that the stand-in's light rewrite leaves to PostgreSQL. Run in every database the stand-in serves.

-- GETDATE() in SQL Server's datetime steps (1/300 s, as the client reads them back in milliseconds), so that a
-- value read back and sent again compares equal.
create or replace function getdate() returns timestamp language sql stable as $$
  select date_trunc('second', t)
    + make_interval(secs => round(round((extract(microseconds from t)::numeric % 1000000) / 1000 * 0.3) * 10 / 3.0) / 1000.0)
  from (select statement_timestamp()::timestamp as t) x $$;
create or replace function sqlisnull(anycompatible, anycompatible) returns anycompatible language sql immutable
  as 'select coalesce($1, $2)';
create or replace function sqlisnull(boolean, integer) returns boolean language sql immutable
  as 'select coalesce($1, $2 <> 0)';
create or replace function len(text) returns integer language sql immutable
  as 'select length(rtrim($1))';
create or replace function datalength(text) returns integer language sql immutable
  as 'select length($1) * 2';
create or replace function datalength(bytea) returns integer language sql immutable
  as 'select octet_length($1)';
create or replace function charindex(text, text) returns integer language sql immutable
  as 'select position($1 in $2)';
create or replace function charindex(text, text, integer) returns integer language sql immutable
  as 'select case when coalesce($3, 1) <= 1 then position($1 in $2)
                  else coalesce(nullif(position($1 in substr($2, $3)), 0) + $3 - 1, 0) end';
create or replace function newid() returns uuid language sql volatile
  as 'select gen_random_uuid()';
create or replace function scope_identity() returns bigint language plpgsql volatile
  as 'begin return lastval(); exception when others then return null; end';
create or replace function replicate(text, integer) returns text language sql immutable
  as 'select repeat($1, $2)';
create or replace function year(timestamp) returns integer language sql immutable
  as 'select extract(year from $1)::integer';
create or replace function month(timestamp) returns integer language sql immutable
  as 'select extract(month from $1)::integer';
create or replace function day(timestamp) returns integer language sql immutable
  as 'select extract(day from $1)::integer';
create or replace function round(double precision, integer) returns double precision language sql immutable
  as 'select round($1::numeric, $2)::double precision';

-- DATEDIFF counts the boundaries crossed between a and b, as SQL Server does.
create or replace function datediff(text, timestamp, timestamp) returns integer language sql immutable as $$
  select case lower($1)
    when 'year' then (extract(year from $3) - extract(year from $2))::integer
    when 'yy' then (extract(year from $3) - extract(year from $2))::integer
    when 'yyyy' then (extract(year from $3) - extract(year from $2))::integer
    when 'month' then ((extract(year from $3) - extract(year from $2)) * 12 + extract(month from $3) - extract(month from $2))::integer
    when 'mm' then ((extract(year from $3) - extract(year from $2)) * 12 + extract(month from $3) - extract(month from $2))::integer
    when 'm' then ((extract(year from $3) - extract(year from $2)) * 12 + extract(month from $3) - extract(month from $2))::integer
    when 'week' then ((date_trunc('day', $3)::date - extract(dow from $3)::integer) - (date_trunc('day', $2)::date - extract(dow from $2)::integer)) / 7
    when 'wk' then ((date_trunc('day', $3)::date - extract(dow from $3)::integer) - (date_trunc('day', $2)::date - extract(dow from $2)::integer)) / 7
    when 'hour' then ((extract(epoch from date_trunc('hour', $3)) - extract(epoch from date_trunc('hour', $2))) / 3600)::integer
    when 'hh' then ((extract(epoch from date_trunc('hour', $3)) - extract(epoch from date_trunc('hour', $2))) / 3600)::integer
    when 'minute' then ((extract(epoch from date_trunc('minute', $3)) - extract(epoch from date_trunc('minute', $2))) / 60)::integer
    when 'mi' then ((extract(epoch from date_trunc('minute', $3)) - extract(epoch from date_trunc('minute', $2))) / 60)::integer
    when 'n' then ((extract(epoch from date_trunc('minute', $3)) - extract(epoch from date_trunc('minute', $2))) / 60)::integer
    when 'second' then (extract(epoch from date_trunc('second', $3)) - extract(epoch from date_trunc('second', $2)))::integer
    when 'ss' then (extract(epoch from date_trunc('second', $3)) - extract(epoch from date_trunc('second', $2)))::integer
    when 's' then (extract(epoch from date_trunc('second', $3)) - extract(epoch from date_trunc('second', $2)))::integer
    when 'millisecond' then (extract(epoch from $3 - $2) * 1000)::integer
    when 'ms' then (extract(epoch from $3 - $2) * 1000)::integer
    else ($3::date - $2::date) end $$;

create or replace function dateadd(text, double precision, timestamp) returns timestamp language sql immutable as $$
  select $3 + case lower($1)
    when 'year' then make_interval(years => $2::integer) when 'yy' then make_interval(years => $2::integer)
    when 'yyyy' then make_interval(years => $2::integer)
    when 'month' then make_interval(months => $2::integer) when 'mm' then make_interval(months => $2::integer)
    when 'm' then make_interval(months => $2::integer)
    when 'week' then make_interval(weeks => $2::integer) when 'wk' then make_interval(weeks => $2::integer)
    when 'hour' then make_interval(hours => $2::integer) when 'hh' then make_interval(hours => $2::integer)
    when 'minute' then make_interval(mins => $2::integer) when 'mi' then make_interval(mins => $2::integer)
    when 'n' then make_interval(mins => $2::integer)
    when 'second' then make_interval(secs => $2::integer) when 'ss' then make_interval(secs => $2::integer)
    when 's' then make_interval(secs => $2::integer)
    when 'millisecond' then make_interval(secs => $2::integer / 1000.0)
    when 'ms' then make_interval(secs => $2::integer / 1000.0)
    else make_interval(days => $2::integer) end $$;

create or replace function datepart(text, timestamp) returns integer language sql immutable as $$
  select case lower($1)
    when 'year' then extract(year from $2) when 'yy' then extract(year from $2) when 'yyyy' then extract(year from $2)
    when 'quarter' then extract(quarter from $2) when 'qq' then extract(quarter from $2)
    when 'month' then extract(month from $2) when 'mm' then extract(month from $2) when 'm' then extract(month from $2)
    when 'dayofyear' then extract(doy from $2) when 'dy' then extract(doy from $2)
    when 'weekday' then extract(dow from $2) + 1 when 'dw' then extract(dow from $2) + 1
    when 'week' then extract(week from $2) when 'wk' then extract(week from $2)
    when 'hour' then extract(hour from $2) when 'hh' then extract(hour from $2)
    when 'minute' then extract(minute from $2) when 'mi' then extract(minute from $2)
    when 'second' then floor(extract(second from $2)) when 'ss' then floor(extract(second from $2))
    when 'millisecond' then floor(extract(milliseconds from $2))::integer % 1000
    else extract(day from $2) end::integer $$;

-- `+` between strings, and bit columns compared with 0/1 (SQL Server's bit is PostgreSQL's boolean here).
create or replace function sqlbooleq(boolean, integer) returns boolean language sql immutable as 'select $1 = ($2 <> 0)';
create or replace function sqlboolne(boolean, integer) returns boolean language sql immutable as 'select $1 <> ($2 <> 0)';
create or replace function sqlintbooleq(integer, boolean) returns boolean language sql immutable as 'select ($1 <> 0) = $2';
do $$ begin
  create operator + (leftarg = text, rightarg = text, function = textcat);
exception when duplicate_function then null; end $$;
do $$ begin
  create operator = (leftarg = boolean, rightarg = integer, function = sqlbooleq);
exception when duplicate_function then null; end $$;
do $$ begin
  create operator <> (leftarg = boolean, rightarg = integer, function = sqlboolne);
exception when duplicate_function then null; end $$;
do $$ begin
  create operator = (leftarg = integer, rightarg = boolean, function = sqlintbooleq);
exception when duplicate_function then null; end $$;
-- 0/1 are stored into bit (boolean) columns without a cast, as SQL Server does.
update pg_cast set castcontext = 'a'
  where castsource = 'integer'::regtype and casttarget = 'boolean'::regtype and castcontext = 'e';

-- Column names as the statements that created them wrote them, for result column names.
create table if not exists standin_names (name text primary key);

-- PATINDEX with a LIKE pattern ([...] classes included), as a regular expression.
create or replace function patindex(text, text) returns integer language sql immutable as $$
  select coalesce(regexp_instr($2,
    (case when left($1, 1) = '%' then '' else '^' end)
    || replace(replace(regexp_replace(trim(both '%' from $1), '([.*+?(){}|\\$])', '\\\1', 'g'), '%', '.*'), '_', '.')
    || (case when right($1, 1) = '%' then '' else '$' end)), 0) $$;
-- A varchar meets an int as SQL Server converts it: to int, a blank string to 0.
create or replace function sqlint(varchar) returns integer language sql immutable
  as $$ select case when trim($1) = '' then 0 else trim($1)::integer end $$;
drop cast if exists (varchar as integer);
create cast (varchar as integer) with function sqlint(varchar) as implicit;

-- AVG keeps its argument's type, as in SQL Server (the average of ints is an int, truncated).
create or replace function sqlavg_acc_s(bigint[], smallint) returns bigint[] language sql immutable
  as 'select case when $2 is null then $1 else array[$1[1] + 1, $1[2] + $2] end';
create or replace function sqlavg_acc_i(bigint[], integer) returns bigint[] language sql immutable
  as 'select case when $2 is null then $1 else array[$1[1] + 1, $1[2] + $2] end';
create or replace function sqlavg_acc_b(bigint[], bigint) returns bigint[] language sql immutable
  as 'select case when $2 is null then $1 else array[$1[1] + 1, $1[2] + $2] end';
create or replace function sqlavg_acc_n(numeric[], numeric) returns numeric[] language sql immutable
  as 'select case when $2 is null then $1 else array[$1[1] + 1, $1[2] + $2] end';
create or replace function sqlavg_acc_f(float8[], float8) returns float8[] language sql immutable
  as 'select case when $2 is null then $1 else array[$1[1] + 1, $1[2] + $2] end';
create or replace function sqlavg_int(bigint[]) returns integer language sql immutable
  as 'select case when $1[1] = 0 then null else ($1[2] / $1[1])::integer end';
create or replace function sqlavg_big(bigint[]) returns bigint language sql immutable
  as 'select case when $1[1] = 0 then null else $1[2] / $1[1] end';
create or replace function sqlavg_num(numeric[]) returns numeric language sql immutable
  as 'select case when $1[1] = 0 then null else round($1[2] / $1[1], 6) end';
create or replace function sqlavg_flt(float8[]) returns float8 language sql immutable
  as 'select case when $1[1] = 0 then null else $1[2] / $1[1] end';
do $$ begin
  create aggregate sqlavg(smallint) (sfunc = sqlavg_acc_s, stype = bigint[], finalfunc = sqlavg_int, initcond = '{0,0}');
  create aggregate sqlavg(integer) (sfunc = sqlavg_acc_i, stype = bigint[], finalfunc = sqlavg_int, initcond = '{0,0}');
  create aggregate sqlavg(bigint) (sfunc = sqlavg_acc_b, stype = bigint[], finalfunc = sqlavg_big, initcond = '{0,0}');
  create aggregate sqlavg(numeric) (sfunc = sqlavg_acc_n, stype = numeric[], finalfunc = sqlavg_num, initcond = '{0,0}');
  create aggregate sqlavg(float8) (sfunc = sqlavg_acc_f, stype = float8[], finalfunc = sqlavg_flt, initcond = '{0,0}');
exception when duplicate_function then null; end $$;
