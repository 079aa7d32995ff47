-- 任务管理器数据库结构 (PostgreSQL)

-- 操作员
CREATE TABLE toperator (
    operator_no   INTEGER PRIMARY KEY,
    operator_name VARCHAR(64) NOT NULL,
    is_super      BOOLEAN NOT NULL DEFAULT FALSE
);

-- 任务组，group_config为任务组配置(JSON)
CREATE TABLE ttaskgroup (
    group_order    INTEGER PRIMARY KEY,
    group_name     VARCHAR(64) NOT NULL,
    scheduler_ip   VARCHAR(64) NOT NULL DEFAULT '',
    scheduler_port INTEGER NOT NULL DEFAULT 0,
    group_config   TEXT NOT NULL DEFAULT ''
);

-- 操作员可见的任务组(超级管理员可见全部)
CREATE TABLE toperator_group (
    operator_no INTEGER NOT NULL REFERENCES toperator ON DELETE CASCADE,
    group_order INTEGER NOT NULL REFERENCES ttaskgroup ON DELETE CASCADE,
    PRIMARY KEY (operator_no, group_order)
);

-- 任务，schedule_policy为调度策略(JSON)
CREATE TABLE ttask (
    group_order     INTEGER NOT NULL REFERENCES ttaskgroup ON DELETE CASCADE,
    task_order      INTEGER NOT NULL,
    task_name       VARCHAR(64) NOT NULL DEFAULT '',
    enabled         BOOLEAN NOT NULL DEFAULT TRUE,
    task_dll_name   VARCHAR(128) NOT NULL DEFAULT '',
    task_class_name VARCHAR(128) NOT NULL DEFAULT '',
    remark          VARCHAR(256) NOT NULL DEFAULT '',
    config_content  TEXT NOT NULL DEFAULT '',
    schedule_policy TEXT NOT NULL DEFAULT '',
    PRIMARY KEY (group_order, task_order)
);

-- 预置任务目录
CREATE TABLE tpub_trantask (
    group_order        INTEGER NOT NULL,
    trantask_id        INTEGER NOT NULL,
    trantask_name      VARCHAR(64) NOT NULL,
    trantask_dllname   VARCHAR(128) NOT NULL,
    trantask_classname VARCHAR(128) NOT NULL,
    PRIMARY KEY (group_order, trantask_id)
);

-- 任务运行记录：每个任务每天一行，时间为HHmmss，日期为yyyyMMdd
CREATE TABLE tjc_taskstatus (
    group_order   INTEGER NOT NULL,
    trantask_id   INTEGER NOT NULL,
    begin_time    INTEGER NOT NULL,
    end_time      INTEGER NOT NULL,
    lastexec_date INTEGER NOT NULL,
    lastexec_time INTEGER NOT NULL,
    succ_times    INTEGER NOT NULL DEFAULT 0,
    PRIMARY KEY (group_order, trantask_id, lastexec_date)
);

-- 操作记录
CREATE TABLE toperation_record (
    record_id     SERIAL PRIMARY KEY,
    operator_no   INTEGER NOT NULL,
    group_order   INTEGER NOT NULL,
    task_order    INTEGER NOT NULL,
    group_name    VARCHAR(64) NOT NULL,
    task_name     VARCHAR(64) NOT NULL,
    ip_addr       VARCHAR(64) NOT NULL,
    computer_name VARCHAR(64) NOT NULL,
    operation     VARCHAR(32) NOT NULL,
    oper_date     INTEGER NOT NULL,
    oper_time     INTEGER NOT NULL
);

INSERT INTO toperator (operator_no, operator_name, is_super) VALUES (1, '超级管理员', TRUE);
