-- Stand-in for the IBM i DB2 host: the library SLDBLIB with just the columns that
-- btnSynchronization_Click reads and joins on, a few sample rows, and the decryption function
-- DAMO.SCPDECB64, here for PostgreSQL.
CREATE SCHEMA SLDBLIB;
CREATE SCHEMA DAMO;

CREATE TABLE SLDBLIB.ADDEPP (
    ADDECD VARCHAR(10),
    ADDENM VARCHAR(100),
    ADEGBN VARCHAR(10),
    ADDCD4 VARCHAR(10),
    ADCOMP VARCHAR(1)
);

CREATE TABLE SLDBLIB.AKSAWP (
    AKSANO VARCHAR(10),
    AKSANM VARCHAR(50),
    AKREV1 VARCHAR(20),
    AKEXT2 VARCHAR(10),
    AKEXT3 VARCHAR(10),
    AKTESA VARCHAR(10)
);

-- ALCELL holds the base64 of the mobile number.
CREATE TABLE SLDBLIB.AKSAWQ (
    ALSANO VARCHAR(10),
    ALCELL VARCHAR(100)
);

CREATE TABLE SLDBLIB.GA02DP (
    A02GCOD VARCHAR(10),
    A02RST1 VARCHAR(20),
    A02RST2 VARCHAR(20)
);

-- Turns the stored base64 of a value back into its text; the key names the host's key set.
CREATE FUNCTION DAMO.SCPDECB64(rsKey VARCHAR, rsValue VARCHAR) RETURNS VARCHAR
    AS $$ SELECT convert_from(decode(rsValue, 'base64'), 'UTF8') $$ LANGUAGE SQL IMMUTABLE;

INSERT INTO SLDBLIB.ADDEPP VALUES
    ('1010', '업무관리부', '1', '10', 'K'),
    ('1020', '검사1팀', '1', '20', 'K'),
    ('1021', '검사2팀', '1', '20', 'K'),
    ('1030', 'CS,학술팀', '1', '30', 'K'),
    ('1040', '강남사무소', '2', '40', 'K'),
    ('2001', '서울영업소', '2', '', 'K'),
    ('2100', '인천영업소', '2', '', 'K'),
    ('3011', '도봉영업소', '3', '40', 'K'),
    ('3050', '수원영업소', '3', '40', 'K'),
    ('3027', '자재부', '3', '40', 'K'),
    ('3028', '지원부', '3', '40', 'K'),
    ('301A', '도봉팩소장', '3', '40', 'K'),
    ('301B', '도봉습도소장', '3', '40', 'K'),
    ('9010', '관계사', '1', '10', 'X');

INSERT INTO SLDBLIB.AKSAWP VALUES
    ('A001', '김민수', 'R1', '1010', '', ''),
    ('A002', '이영희', 'R1', '1020', '', ''),
    ('A003', '박철수', 'R2', '1020', '', ''),
    ('A004', '최지훈', 'R1', '2001', '', ''),
    ('A005', '정수진', 'R1', '3011', '', ''),
    ('A006', '강동원', 'R1', '3027', '', ''),
    ('A007', '한가은', 'R1', '1030', '', 'Y'),
    ('A008', '오세영', 'R1', '1040', '1', ''),
    ('A009', '윤서준', 'R1', '9010', '', ''),
    ('T001', '김태호', 'R1', '1010', '', ''),
    ('P001', '이평화', 'R1', '1020', '', ''),
    ('R001', '박라온', 'R1', '2001', '', ''),
    ('S001', '최새봄', 'R1', '3011', '', '');

INSERT INTO SLDBLIB.AKSAWQ
SELECT AKSANO, encode(convert_to(CASE AKSANO WHEN 'A003' THEN '' ELSE '010-' || (1000 + ROW_NUMBER() OVER (ORDER BY AKSANO)) || '-5678' END, 'UTF8'), 'base64')
  FROM SLDBLIB.AKSAWP;

INSERT INTO SLDBLIB.GA02DP VALUES
    ('SMSN', '02-2000-1000', '2'),
    ('SMSN', '031-700-2000', '1'),
    ('TELN', '02-9999-9999', '0');
