-- elraNia가 읽고 쓰는 표 (날짜는 yyyyMMdd 문자열)
CREATE TABLE IF NOT EXISTS bsbase (bsb_index VARCHAR(2), bsb_station VARCHAR(10), bsb_stationname VARCHAR(100));
CREATE TABLE IF NOT EXISTS kt (kt_code VARCHAR(10), kt_myung VARCHAR(100));
CREATE TABLE IF NOT EXISTS doctor (doctor_code VARCHAR(10), doctor_myung VARCHAR(50), doctor_kwamok VARCHAR(2), doctor_saup VARCHAR(10), doctor_ymd VARCHAR(8), doctor_jungji VARCHAR(8));
CREATE TABLE IF NOT EXISTS mediinfo (mi_code VARCHAR(20), mi_group VARCHAR(2), mi_myung VARCHAR(100), mi_text TEXT);
CREATE TABLE IF NOT EXISTS druginfo (di_code VARCHAR(20), di_myung VARCHAR(100), di_text TEXT);
CREATE TABLE IF NOT EXISTS somo (somo_ymd VARCHAR(8), somo_code VARCHAR(20), somo_myung VARCHAR(100), somo_qty INT);
