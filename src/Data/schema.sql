-- 决策分析模块的表：程序第一次使用数据库时建立
CREATE TABLE IF NOT EXISTS epm_checkout (
  tablename  TEXT NOT NULL,
  ccode      TEXT NOT NULL,
  loginid    TEXT NOT NULL,
  PRIMARY KEY (tablename, ccode)
);

CREATE TABLE IF NOT EXISTS epm_analysetype (
  ccode      TEXT PRIMARY KEY,
  ocode      TEXT NOT NULL,
  typecode   TEXT NOT NULL,
  typename   TEXT NOT NULL,
  attribute  INTEGER NOT NULL DEFAULT 0,
  remark     TEXT,
  UNIQUE (ocode, typecode)
);

CREATE TABLE IF NOT EXISTS epm_variable (
  ccode      TEXT PRIMARY KEY,
  ocode      TEXT NOT NULL,
  varcode    TEXT NOT NULL UNIQUE,
  varname    TEXT NOT NULL,
  varvalue   TEXT,
  vartype    INTEGER NOT NULL DEFAULT 0,
  vargenus   INTEGER NOT NULL DEFAULT 0,
  varstatus  INTEGER NOT NULL DEFAULT 0
);

-- 分组：基础数据模块维护，随 seed.sql 提供
CREATE TABLE IF NOT EXISTS epm_groups (
  ccode      TEXT PRIMARY KEY,
  ocode      TEXT NOT NULL,
  grouptype  INTEGER NOT NULL,
  groupcode  TEXT NOT NULL,
  groupname  TEXT NOT NULL,
  fullpath   TEXT NOT NULL
);

-- 基础指标、绩效指标：指标模块维护，随 seed.sql 提供
CREATE TABLE IF NOT EXISTS epm_indication (
  ccode        TEXT PRIMARY KEY,
  ocode        TEXT NOT NULL,
  measurecode  TEXT NOT NULL,
  measurename  TEXT NOT NULL,
  calcformula  TEXT,
  remark       TEXT
);

CREATE TABLE IF NOT EXISTS epm_performance (
  ccode            TEXT PRIMARY KEY,
  ocode            TEXT NOT NULL,
  performancecode  TEXT NOT NULL,
  performancename  TEXT NOT NULL,
  calcformula      TEXT,
  remark           TEXT
);

CREATE TABLE IF NOT EXISTS epm_analyseitem (
  ccode             TEXT PRIMARY KEY,
  ocode             TEXT NOT NULL,
  itemcode          TEXT NOT NULL UNIQUE,
  itemname          TEXT NOT NULL,
  itemtype          TEXT,
  fullpath          TEXT,
  itemmode          INTEGER NOT NULL DEFAULT 0,
  itemgenus         INTEGER NOT NULL DEFAULT 0,
  iscol             INTEGER NOT NULL DEFAULT 0,
  itemexpressions   TEXT,
  consultvalue      INTEGER NOT NULL DEFAULT 0,
  forecastmode      INTEGER NOT NULL DEFAULT 0,
  forecastfunction  TEXT,
  factfunction      TEXT,
  status            INTEGER NOT NULL DEFAULT 0,
  isshow            INTEGER NOT NULL DEFAULT 0,
  remark            TEXT
);

-- 公式参数：moduletype '30' 为决策项目，code 为项目 ccode
CREATE TABLE IF NOT EXISTS epm_performance_para (
  moduletype    TEXT NOT NULL,
  code          TEXT NOT NULL,
  lineid        INTEGER NOT NULL,
  ccode         TEXT,
  funcname      TEXT,
  funcpos       INTEGER,
  parapos       INTEGER,
  paracode      TEXT,
  paradescript  TEXT,
  paravalue     TEXT,
  PRIMARY KEY (moduletype, code, lineid)
);
