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
