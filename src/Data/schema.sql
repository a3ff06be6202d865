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

CREATE TABLE IF NOT EXISTS epm_analysemodel (
  ccode          TEXT PRIMARY KEY,
  ocode          TEXT NOT NULL,
  modelcode      TEXT NOT NULL,
  modelname      TEXT NOT NULL,
  analysetype    TEXT,
  modelgroup     TEXT,
  fullpath       TEXT,
  itemfullpath   TEXT,
  isoften        INTEGER NOT NULL DEFAULT 0,
  islockreport   INTEGER NOT NULL DEFAULT 0,
  remark         TEXT,
  refreshman     TEXT,
  refreshdate    TEXT,
  defaultmethod  INTEGER NOT NULL DEFAULT 0,
  defaultchart   INTEGER NOT NULL DEFAULT 0,
  analysemethod  TEXT,
  UNIQUE (ocode, modelcode)
);

-- 模型行、变元：modelcode 为模型 ccode
CREATE TABLE IF NOT EXISTS epm_analysemodel_item (
  modelcode     TEXT NOT NULL,
  lineid        INTEGER NOT NULL,
  itemcode      TEXT NOT NULL,
  isindication  INTEGER NOT NULL DEFAULT 0,
  isforecast    INTEGER NOT NULL DEFAULT 0,
  PRIMARY KEY (modelcode, lineid)
);

CREATE TABLE IF NOT EXISTS epm_analysemodel_var (
  modelcode  TEXT NOT NULL,
  lineid     INTEGER NOT NULL,
  varcode    TEXT NOT NULL,
  PRIMARY KEY (modelcode, lineid)
);

-- 模型维度：modelcode 为模型代码
CREATE TABLE IF NOT EXISTS epm_modeldimenselect (
  ocode      TEXT NOT NULL,
  modelcode  TEXT NOT NULL,
  dimencode  TEXT NOT NULL,
  isselect   INTEGER NOT NULL DEFAULT 0,
  isdefault  INTEGER NOT NULL DEFAULT 0,
  PRIMARY KEY (ocode, modelcode, dimencode)
);

-- 模型共享：source 20 基础模型、21 项目模型
CREATE TABLE IF NOT EXISTS epm_modelshare (
  relactioncode  TEXT NOT NULL,
  source         INTEGER NOT NULL,
  usercode       TEXT NOT NULL,
  PRIMARY KEY (relactioncode, source, usercode)
);

-- 项目模型：以基础模型 modelccode 建立
CREATE TABLE IF NOT EXISTS epm_groupmodel (
  ccode          TEXT PRIMARY KEY,
  ocode          TEXT NOT NULL,
  modelccode     TEXT NOT NULL,
  itemmodelname  TEXT NOT NULL,
  groupccode     TEXT,
  itemfullpath   TEXT,
  refreshman     TEXT
);

-- 发布到管理驾驶舱的模型
CREATE TABLE IF NOT EXISTS epm_publish (
  relationccode  TEXT NOT NULL,
  relationtype   INTEGER NOT NULL,
  ocode          TEXT,
  PRIMARY KEY (relationccode, relationtype)
);

-- 用户：系统管理模块维护，随 seed.sql 提供
CREATE TABLE IF NOT EXISTS secuser (
  logid   TEXT PRIMARY KEY,
  u_name  TEXT NOT NULL
);

-- 维度、参数注册、信息表定义：基础数据模块维护，随 seed.sql 提供
CREATE TABLE IF NOT EXISTS epm_dimension (
  ccode      TEXT PRIMARY KEY,
  ocode      TEXT NOT NULL,
  dimencode  TEXT NOT NULL,
  dimenname  TEXT NOT NULL,
  source     INTEGER NOT NULL DEFAULT 0
);

-- 维度属性列：charactertype 1 为代码列（成员的 code），其余为名称列（成员的 name）；isshow 0 为显示
CREATE TABLE IF NOT EXISTS epm_dimension_detail (
  ccode          TEXT,
  dimenccode     TEXT NOT NULL,
  lineid         INTEGER NOT NULL,
  charactername  TEXT NOT NULL,
  charactercode  TEXT NOT NULL,
  charactertype  INTEGER NOT NULL DEFAULT 0,
  isdisplay      INTEGER NOT NULL DEFAULT 1,
  datatype       TEXT,
  length         TEXT,
  remark         TEXT,
  isshow         INTEGER NOT NULL DEFAULT 0,
  PRIMARY KEY (dimenccode, lineid)
);

-- 维度成员
CREATE TABLE IF NOT EXISTS epm_dimension_data (
  dimenccode  TEXT NOT NULL,
  bpmlineid   INTEGER NOT NULL,
  code        TEXT NOT NULL,
  name        TEXT NOT NULL,
  PRIMARY KEY (dimenccode, bpmlineid)
);

-- 保存的分析条件：paradata 为序列化的 SaveParaEntity；modeltype 1 基础模型、2 项目模型
CREATE TABLE IF NOT EXISTS epm_savepara (
  modelccode  TEXT NOT NULL,
  usercode    TEXT NOT NULL,
  modeltype   INTEGER NOT NULL,
  groupccode  TEXT NOT NULL DEFAULT '',
  paradata    BLOB,
  PRIMARY KEY (modelccode, usercode, modeltype, groupccode)
);

CREATE TABLE IF NOT EXISTS epm_pararegister (
  ocode        TEXT NOT NULL,
  paracode     TEXT NOT NULL,
  dimenccode   TEXT NOT NULL,
  PRIMARY KEY (ocode, paracode)
);

CREATE TABLE IF NOT EXISTS epm_infodefine (
  ccode     TEXT PRIMARY KEY,
  ocode     TEXT NOT NULL,
  infocode  TEXT NOT NULL,
  infoname  TEXT NOT NULL
);

-- fieldproperty 0 为维度字段
CREATE TABLE IF NOT EXISTS epm_infodefine_detail (
  infoccode      TEXT NOT NULL,
  fieldcode      TEXT NOT NULL,
  fieldname      TEXT NOT NULL,
  fieldproperty  INTEGER NOT NULL DEFAULT 1,
  PRIMARY KEY (infoccode, fieldcode)
);

-- 信息表 fact_finance 的数据：财务模块维护，随 seed.sql 提供
CREATE TABLE IF NOT EXISTS fact_finance (
  year    TEXT NOT NULL,
  dept    TEXT NOT NULL,
  income  NUMERIC NOT NULL DEFAULT 0,
  cost    NUMERIC NOT NULL DEFAULT 0
);

-- 我的关注：focustype 21 基础模型、22 项目模型
CREATE TABLE IF NOT EXISTS epm_myfocus (
  id             INTEGER PRIMARY KEY AUTOINCREMENT,
  focustype      INTEGER NOT NULL,
  relationccode  TEXT NOT NULL,
  logid          TEXT NOT NULL,
  UNIQUE (logid, focustype, relationccode)
);

-- 报表：报表模块维护，随 seed.sql 提供
CREATE TABLE IF NOT EXISTS epm_reportgroup (
  g_code  TEXT PRIMARY KEY,
  g_name  TEXT NOT NULL
);

CREATE TABLE IF NOT EXISTS epm_synthetize (
  id        INTEGER PRIMARY KEY,
  ocode     TEXT NOT NULL,
  g_code    TEXT NOT NULL,
  mon       INTEGER NOT NULL,
  b_type    INTEGER NOT NULL DEFAULT 0,
  b_num     TEXT,
  t_code    TEXT,
  memo      TEXT,
  dep_code  TEXT
);

CREATE TABLE IF NOT EXISTS epm_synthetize_data (
  id       INTEGER NOT NULL,
  rowno    INTEGER NOT NULL,
  colno    INTEGER NOT NULL,
  colname  TEXT NOT NULL,
  value    TEXT,
  PRIMARY KEY (id, rowno, colno)
);
