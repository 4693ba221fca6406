-- Geonames.db: the sample geography of the Sunrise/Sunset tool (SunRiseSetForm).
-- Built into the output folder at build time by sqlite3 (TalveRel.csproj, target GeonamesDb).
-- gmt_offset is the zone's standard offset from GMT in hours, dst_offset its daylight saving one.
create table continents (id text primary key, name text not null);
create table timezones (id integer primary key, name text not null, gmt_offset real not null, dst_offset real not null);
create table languagecodes (code text primary key, code2 text, name text not null);
create table countries (
    id integer primary key, name text not null, capital text, continent_id text not null references continents (id),
    code text, code_2 text, tld text, area integer, currency text, currency_code text, population integer,
    languages text, neighbours text);
create table cities (
    id integer primary key, name text not null, alternate_names text, country_id integer not null references countries (id),
    latitude real not null, longitude real not null, elevation integer, population integer,
    timezone_id integer not null references timezones (id));
create index cities_country on cities (country_id);

insert into continents values
    ('AF', 'Africa'), ('AN', 'Antarctica'), ('AS', 'Asia'), ('EU', 'Europe'),
    ('NA', 'North America'), ('OC', 'Oceania'), ('SA', 'South America');

insert into timezones values
    (1, 'Europe/Helsinki', 2, 3),
    (2, 'Europe/Oslo', 1, 2),
    (3, 'Europe/London', 0, 1),
    (4, 'Asia/Kolkata', 5.5, 5.5),
    (5, 'America/New_York', -5, -4),
    (6, 'America/Los_Angeles', -8, -7),
    (7, 'Australia/Sydney', 10, 11),
    (8, 'Asia/Tokyo', 9, 9),
    (9, 'Africa/Nairobi', 3, 3),
    (10, 'America/Argentina/Buenos_Aires', -3, -3);

insert into languagecodes values
    ('fin', 'fi', 'Finnish'), ('swe', 'sv', 'Swedish'), ('smn', null, 'Inari Sami'),
    ('nor', 'no', 'Norwegian'), ('nob', 'nb', 'Norwegian Bokmal'), ('nno', 'nn', 'Norwegian Nynorsk'),
    ('sme', 'se', 'Northern Sami'), ('eng', 'en', 'English'), ('cym', 'cy', 'Welsh'),
    ('gla', 'gd', 'Scottish Gaelic'), ('hin', 'hi', 'Hindi'), ('ben', 'bn', 'Bengali'),
    ('tel', 'te', 'Telugu'), ('tam', 'ta', 'Tamil'), ('urd', 'ur', 'Urdu'), ('spa', 'es', 'Spanish'),
    ('haw', null, 'Hawaiian'), ('fra', 'fr', 'French'), ('jpn', 'ja', 'Japanese'),
    ('swa', 'sw', 'Swahili'), ('ita', 'it', 'Italian'), ('deu', 'de', 'German'), ('grn', 'gn', 'Guarani');

insert into countries values
    (1, 'Finland', 'Helsinki', 'EU', 'FIN', 'FI', '.fi', 337030, 'Euro', 'EUR', 5518050, 'fi-FI,sv-FI,smn', 'NO,RU,SE'),
    (2, 'Norway', 'Oslo', 'EU', 'NOR', 'NO', '.no', 324220, 'Krone', 'NOK', 5314336, 'no,nb,nn,se,fi', 'FI,RU,SE'),
    (3, 'United Kingdom', 'London', 'EU', 'GBR', 'GB', '.uk', 244820, 'Pound', 'GBP', 66488991, 'en-GB,cy-GB,gd', 'IE'),
    (4, 'India', 'New Delhi', 'AS', 'IND', 'IN', '.in', 3287590, 'Rupee', 'INR', 1352617328, 'en-IN,hi,bn,te,ta,ur', 'CN,NP,MM,BT,PK,BD'),
    (5, 'United States', 'Washington', 'NA', 'USA', 'US', '.us', 9629091, 'Dollar', 'USD', 327167434, 'en-US,es-US,haw,fr', 'CA,MX,CU'),
    (6, 'Australia', 'Canberra', 'OC', 'AUS', 'AU', '.au', 7686850, 'Dollar', 'AUD', 24992369, 'en-AU', ''),
    (7, 'Japan', 'Tokyo', 'AS', 'JPN', 'JP', '.jp', 377835, 'Yen', 'JPY', 126529100, 'ja', ''),
    (8, 'Kenya', 'Nairobi', 'AF', 'KEN', 'KE', '.ke', 582650, 'Shilling', 'KES', 51393010, 'en-KE,sw-KE', 'ET,TZ,SS,SO,UG'),
    (9, 'Argentina', 'Buenos Aires', 'SA', 'ARG', 'AR', '.ar', 2766890, 'Peso', 'ARS', 44494502, 'es-AR,en,it,de,fr,gn', 'CL,BO,UY,PY,BR');

insert into cities values
    (1, 'Helsinki', 'Helsingfors', 1, 60.16952, 24.93545, 26, 658864, 1),
    (2, 'Tampere', 'Tammerfors', 1, 61.49911, 23.78712, 110, 244315, 1),
    (3, 'Oulu', 'Uleaborg', 1, 65.01236, 25.46816, 15, 208939, 1),
    (4, 'Oslo', 'Christiania', 2, 59.91273, 10.74609, 23, 697010, 2),
    (5, 'Bergen', 'Bjorgvin', 2, 60.39299, 5.32415, 12, 285911, 2),
    (6, 'Tromso', 'Romsa', 2, 69.6489, 18.95508, 10, 77544, 2),
    (7, 'London', 'Londres', 3, 51.50853, -0.12574, 25, 8961989, 3),
    (8, 'Manchester', 'Mamucium', 3, 53.48095, -2.23743, 38, 552858, 3),
    (9, 'Edinburgh', 'Dun Eideann', 3, 55.95206, -3.19648, 47, 506520, 3),
    (10, 'New Delhi', 'Nai Dilli', 4, 28.63576, 77.22445, 216, 317797, 4),
    (11, 'Mumbai', 'Bombay', 4, 19.07283, 72.88261, 14, 12691836, 4),
    (12, 'Kolkata', 'Calcutta', 4, 22.56263, 88.36304, 9, 4631392, 4),
    (13, 'Washington', 'Washington, D.C.', 5, 38.89511, -77.03637, 7, 689545, 5),
    (14, 'New York City', 'New York', 5, 40.71427, -74.00597, 10, 8804190, 5),
    (15, 'Los Angeles', 'LA', 5, 34.05223, -118.24368, 96, 3898747, 6),
    (16, 'Canberra', null, 6, -35.28346, 149.12807, 578, 367752, 7),
    (17, 'Sydney', null, 6, -33.86785, 151.20732, 58, 4627345, 7),
    (18, 'Tokyo', 'Edo', 7, 35.6895, 139.69171, 44, 8336599, 8),
    (19, 'Osaka', 'Naniwa', 7, 34.69374, 135.50218, 14, 2592413, 8),
    (20, 'Nairobi', null, 8, -1.28333, 36.81667, 1661, 2750547, 9),
    (21, 'Mombasa', 'Mvita', 8, -4.05466, 39.66359, 17, 799668, 9),
    (22, 'Buenos Aires', 'Buenos Ayres', 9, -34.61315, -58.37723, 25, 13076300, 10),
    (23, 'Cordoba', null, 9, -31.4135, -64.18105, 395, 1428214, 10);
